using Autodesk.Revit.DB;

namespace alleBex.Electrical.Revit
{
    /// <summary>
    /// Writes spool data for a document; the description and version name what is written.
    /// </summary>
    internal abstract class SpoolWriter
    {
        protected SpoolWriter(Document document, string description, string version)
        {
            Document = document;
            Description = description;
            Version = version;
        }

        public Document Document { get; }

        public string Description { get; }

        public string Version { get; }
    }
}
