using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0292
    {
        internal static void Invoke(ServicePlacementSettings settings, (FabricationServiceButton, int) button) => settings.ServiceButton = button;
    }
}
