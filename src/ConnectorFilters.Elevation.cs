using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// The point moved up or down to the given elevation.
        /// </summary>
        internal static XYZ ForDirection(XYZ point, double elevation) => new XYZ(point.X, point.Y, elevation);

        /// <summary>
        /// The point moved up or down to the given elevation.
        /// </summary>
        internal static XYZ Intersect(XYZ point, double elevation) => new XYZ(point.X, point.Y, elevation);

        /// <summary>
        /// The direction from the origin to the point.
        /// </summary>
        internal static XYZ ForElement(XYZ point, XYZ origin) => GetDirection(point, origin);
    }
}
