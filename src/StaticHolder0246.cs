using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0246
    {
        internal static Element Invoke(LevelOffsetAssigner assigner) => assigner.ElementToChange;
    }
}
