using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TemporaryViewModeSetter
    {
        internal static void Invoke(View view, TemporaryViewMode mode) => view.DisableTemporaryViewMode(mode);
    }
}
