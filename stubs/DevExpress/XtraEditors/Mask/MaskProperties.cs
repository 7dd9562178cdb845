// Stand-in for DevExpress DevExpress.XtraEditors.Mask (paid control suite, not served by any registry): input masks of text editors.

using System;
using System.Text.RegularExpressions;

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>Kind of input mask.</summary>
    public enum MaskType
    {
        None,
        RegEx
    }

    /// <summary>The input mask of a text editor: with MaskType.RegEx the text must match EditMask.</summary>
    public class MaskProperties
    {
        private string editMask = "";
        private MaskType maskType;

        public string EditMask
        {
            get { return editMask; }
            set { editMask = value ?? ""; }
        }

        public MaskType MaskType
        {
            get { return maskType; }
            set { maskType = value; }
        }

        public bool ShowPlaceHolders { get; set; }

        public bool BeepOnError { get; set; }

        public bool IgnoreMaskBlank { get; set; }

        /// <summary>
        /// Whether text may stand in the editor while typing: it matches the mask, or it is an
        /// unfinished entry that one or two more digits complete (the masks used are digit masks).
        /// </summary>
        internal bool Accepts(string text)
        {
            if (maskType != MaskType.RegEx || editMask.Length == 0)
            {
                return true;
            }
            Regex regex = new Regex("^(?:" + editMask + ")$");
            text = text ?? "";
            return regex.IsMatch(text) || regex.IsMatch(text + "0") || regex.IsMatch(text + "00");
        }
    }
}
