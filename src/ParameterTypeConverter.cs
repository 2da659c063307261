using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ParameterTypeConverter
    {
        internal static ItemGroup ToParameterSpec(ParameterType parameterType) => ItemGroup.FromParameterType(parameterType);
    }
}
