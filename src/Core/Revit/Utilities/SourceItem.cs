namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// A printable view or sheet an export can start from, as the source grid shows it.
    /// </summary>
    internal sealed class SourceItem
    {
        public Autodesk.Revit.DB.View View { get; set; }

        public string Type { get; set; }

        public string SubType { get; set; }

        public string Name { get; set; }

        public string Number { get; set; }
    }
}
