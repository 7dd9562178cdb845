namespace Dorvitec.Generic.WsDorvitecModule
{
    /// <summary>
    /// The state of the bill in a work area. The work areas spell the view, add and modify
    /// states in many ways; each spelling is a value of its own, since each work area compares
    /// only with the values it sets itself.
    /// </summary>
    public enum ObjectState
    {
        NormalState,
        Display,
        display,
        View,
        Browse,
        Query,
        ReadOnly,
        Normal,
        Select,
        Lookup,
        Refresh,
        New,
        Add,
        add,
        AddNew,
        AddMode,
        AddState,
        Append,
        Insert,
        Modify,
        modify,
        ModifyState,
        Edit,
        EditMode,
        Update
    }
}
