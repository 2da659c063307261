using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// A straight MEP curve (conduit, pipe, duct, cable tray), which run alignment can move.
        /// </summary>
        public static bool IsAlignable(Element element) =>
            element is MEPCurve curve && curve.Location is LocationCurve locationCurve && locationCurve.Curve is Line;

        /// <summary>
        /// The point dropped onto the plane at height zero.
        /// </summary>
        public static XYZ GetProjectedPoint(XYZ point) => new XYZ(point.X, point.Y, 0.0);
    }
}
