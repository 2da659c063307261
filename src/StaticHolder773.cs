using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder773
    {
        internal static XYZ Invoke(FamilyInstance instance) => instance.FacingOrientation;
        internal static XYZ Get(FamilyInstance instance) => instance.FacingOrientation;
    }
}
