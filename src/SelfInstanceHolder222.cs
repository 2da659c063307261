using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfInstanceHolder222
    {
        internal static int Invoke(FabricationPart part) => part.ServiceId;
    }
}
