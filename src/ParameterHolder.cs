using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ParameterHolder
    {
        internal static readonly Parameter ParameterValue = null;
    }
}
