using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class ClearanceElementRules
    {
        internal static ClearanceElementRules Instance { get; } = new ClearanceElementRules();

        /// <summary>
        /// A clearance zone never takes a zone of its own.
        /// </summary>
        internal bool Excludes(Element element) => ClearanceHelper.IsClearanceZone(element);
    }
}
