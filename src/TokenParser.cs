using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TokenParser
    {
        internal static BuiltInParameter Invoke(LevelOffsetAssigner assigner) => assigner.OffsetParam;
    }
}
