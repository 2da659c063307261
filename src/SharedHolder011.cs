using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolder011
    {
        internal static void Invoke(LevelOffsetAssigner assigner, Element element) => assigner.ElementToChange = element;
    }
}
