using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FabricationPartTypeCast
    {
        internal static FabricationPartType ToFabricationPartType(ElementType elementType) => (FabricationPartType)elementType;
    }
}
