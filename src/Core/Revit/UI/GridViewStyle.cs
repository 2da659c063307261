namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// The look the settings grids share: no row indicator, columns fitted to the grid's width
    /// and shaded odd rows.
    /// </summary>
    internal sealed class GridViewStyle
    {
        public bool ShowIndicator { get; set; }

        public bool ColumnAutoWidth { get; set; } = true;

        public bool EnableAppearanceOddRow { get; set; } = true;
    }
}
