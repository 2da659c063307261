using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class WallTypeCaster
    {
        internal static WallType CastToWallType(ElementType elementType) => elementType as WallType;
    }
}
