using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StateHolder682
    {
        internal static double Invoke(Wall wall) => wall.Width;
    }
}
