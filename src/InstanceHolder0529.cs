using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0529
    {
        internal static void Invoke(HangerPlacementButton button, Level[] levels) => button.Levels = levels;
    }
}
