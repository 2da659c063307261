using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace alleBex
{
    internal static class SelfHolderEight
    {
        internal static void ec843db10215560ed680d2d50c030093fc0(Conduit conduit, Level level) => conduit.ReferenceLevel = level;
    }
}
