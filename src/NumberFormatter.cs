using System.Linq;
using Autodesk.Revit.DB;
using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;

namespace alleBex
{
    internal static class NumberFormatter
    {
        internal static Level GetLevel(Element element) => element.GetLevel();

        /// <summary>
        /// Runs the action when the document holds no family of that name.
        /// </summary>
        internal static void EnsureParameterExists(Document document, string familyName, System.Action loadFamily)
        {
            if (!new FilteredElementCollector(document).OfClass(typeof(Family)).Any(family => family.Name == familyName))
                loadFamily();
        }

        internal static double GetElevationOnPlane(Plane plane, XYZ point) => (point - plane.Normal.Multiply(plane.Normal.DotProduct(point - plane.Origin))).Z;

        internal static bool IsAlignable(Element element) => ConnectorFilters.IsAlignable(element);

        /// <summary>
        /// The plane of a section or elevation view, where an edge seen in the view lies; null for
        /// any other view.
        /// </summary>
        internal static ViewProjection GetViewProjection(Element element, View view, bool useSymbolGeometry) =>
            view is ViewSection ? new ViewProjection(Plane.CreateByNormalAndOrigin(view.ViewDirection, view.Origin)) : null;

        internal static T GetElementTypeParameterValue<T>(Element element, string name, T defaultValue, ParameterScope scope) => element.GetParameterValue(name, defaultValue, scope);
    }
}
