using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder111
    {
        internal static double GetValue(FabricationPart part) => part.CenterlineLength;
    }
}
