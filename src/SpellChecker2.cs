using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class SpellChecker2
    {
        /// <summary>
        /// The find elements pane's id, taken from its type so that it differs from every other
        /// pane's.
        /// </summary>
        internal static DockablePaneId GetValue() => new DockablePaneId(typeof(FindElementsDockPane).GUID);
    }
}
