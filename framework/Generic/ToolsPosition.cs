namespace Dorvitec.Generic
{
    /// <summary>
    /// The tool slots of a work area. Each slot names a side of the console the tool is docked to:
    /// Top, ToolsTop: top; Bottom, Down, ToolsBottom, Buttons, BUTTON, ShopButton, DataProcess:
    /// bottom; Left, Lookup, BillFind: left; Right, RIGHT_DATA: right.
    /// </summary>
    public enum ToolsPosition
    {
        Top,
        Bottom,
        Left,
        Right,
        Down,
        Buttons,
        BUTTON,
        ShopButton,
        Lookup,
        RIGHT_DATA,
        BillFind,
        DataProcess,
        ToolsTop,
        ToolsBottom
    }
}
