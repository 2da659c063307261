using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class VolumeSpec
    {
        internal static ForgeTypeId Get() => SpecTypeId.Volume;
    }
}
