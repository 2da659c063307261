using Autodesk.Revit.DB;
using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;

namespace alleBex
{
    internal static class NumberFormatter
    {
        internal static Level GetLevel(Element element) => element.GetLevel();

        internal static double GetElevationOnPlane(Plane plane, XYZ point) => (point - plane.Normal.Multiply(plane.Normal.DotProduct(point - plane.Origin))).Z;

        internal static T GetElementTypeParameterValue<T>(Element element, string name, T defaultValue, ParameterScope scope) => element.GetParameterValue(name, defaultValue, scope);
    }
}
