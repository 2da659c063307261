using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder207
    {
        internal static BuiltInCategory[] Get() => ParameterPushExtensions.ParameterPushCategories;
        
        internal static BuiltInCategory[] Invoke() => ParameterPushExtensions.ParameterPushCategories;
    }
}
