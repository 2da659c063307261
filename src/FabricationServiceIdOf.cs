using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FabricationServiceIdOf
    {
        internal static int Invoke(FabricationService service) => service.ServiceId;
    }
}
