using System;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class NullMarker
    {
        internal static bool Call(FabricationServiceButton button, int condition) => !String.IsNullOrEmpty(button.GetConditionName(condition));
    }
}
