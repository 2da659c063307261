using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ProtectedRegistryHolder
    {
        internal static string Invoke(FabricationService service) => service.Name;
    }
}
