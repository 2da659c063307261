using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TypeHolder111
    {
        internal static bool Invoke(View3D view3D) => view3D.IsSectionBoxActive;
    }
}
