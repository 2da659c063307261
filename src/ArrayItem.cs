using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// One updater trigger: the elements it watches and the kind of change it reacts to.
    /// </summary>
    internal sealed record ArrayItem(ElementFilter Filter, ChangeType ChangeType);
}
