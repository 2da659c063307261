using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AzureLantern
    {
        internal static void Invoke(LevelOffsetAssigner assigner, Level level) => assigner.Level = level;
    }
}
