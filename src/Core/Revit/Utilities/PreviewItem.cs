namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// One file an export will write: the view or sheet, the file's name and the folder it goes to.
    /// </summary>
    internal sealed class PreviewItem
    {
        public string Type { get; set; }

        public string SubType { get; set; }

        public string Name { get; set; }

        public string Number { get; set; }

        public string OutputName { get; set; }

        public string Destination { get; set; }
    }
}
