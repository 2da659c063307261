using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConstantHolder642
    {
        internal static XYZ Invoke(Line line, int index) => line.GetEndPoint(index);
    }
}
