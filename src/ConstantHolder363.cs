using Autodesk.Revit.DB;
using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class ConstantHolder363
    {
        internal static ParameterPushRunData Get(Element element) => ParameterPushRunData.Read(element);
        internal static ParameterPushRunData Invoke(Element element) => ParameterPushRunData.Read(element);
    }
}
