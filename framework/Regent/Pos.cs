namespace Regent.Pos
{
    /// <summary>
    /// Regent spelling of the button bar.
    /// </summary>
    public class ShopButtonTools : Dorvitec.Pos.ShopButtonTools
    {
        /// <summary>
        /// Creates the button bar of a work area.
        /// </summary>
        public ShopButtonTools(Dorvitec.Windows.AreaWorkBase work, string moduleID)
            : base(work, moduleID)
        {
        }
    }
}
