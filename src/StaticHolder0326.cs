using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0326
    {
        internal static Level Invoke(LevelOffsetAssigner assigner) => assigner.Level;
    }
}
