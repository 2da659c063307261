using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0176
    {
        internal static BuiltInParameter Invoke(LevelOffsetAssigner assigner) => assigner.LevelParam;
    }
}
