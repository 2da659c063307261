using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// An element of a run: its location point, its normalized id text and the instance itself.
    /// </summary>
    internal sealed record ElementInfo(XYZ Point, string Id, FamilyInstance Instance);
}
