using Autodesk.Revit.DB;

namespace alleBex.Electrical.Revit
{
    /// <summary>
    /// The electrical add-in's spool writer.
    /// </summary>
    internal sealed class ElectricalSpoolWriter : SpoolWriter
    {
        internal ElectricalSpoolWriter(Document document, string description, string version)
            : base(document, description, version)
        {
        }
    }
}
