using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A line of a run with the key of the element it belongs to.
    /// </summary>
    internal sealed record ElementLine(Line Line, ElementKey Key);
}
