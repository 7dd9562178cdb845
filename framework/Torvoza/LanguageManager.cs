namespace Torvoza.Eip
{
    /// <summary>
    /// Texts by language. The program has one language, so the given default text is the text.
    /// </summary>
    public static class LanguageManager
    {
        /// <summary>
        /// The text with that key in the current language: here always the default text.
        /// </summary>
        public static string GetLanguage(string key, string module, string defaultText)
        {
            return defaultText;
        }
    }
}
