namespace WelraRix.App.UiControls
{
    /// <summary>
    /// How a GridEx lets the user pick rows: Select focuses whole rows; CheckBoxSelect adds a tick
    /// box to each row for choosing several.
    /// </summary>
    public enum IbisLayouts
    {
        Select,
        CheckBoxSelect
    }
}
