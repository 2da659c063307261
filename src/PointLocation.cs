/*
 * Keeps a point's given coordinate, that coordinate mapped through an optional transform, and its
 * geometry reference when built from a Revit Point.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    sealed class PointLocation
    {
        private readonly XYZ projectCoordinate;
        private readonly XYZ localCoordinate;
        private readonly Reference localPointReference;

        public PointLocation(Point point, Transform transform)
        {
            localCoordinate = point.Coord;
            // With a null transform, the project coordinate is the local one.
            projectCoordinate = transform?.OfPoint(localCoordinate) ?? localCoordinate;
            localPointReference = point.Reference;
        }

        public PointLocation(XYZ point, Transform transform)
        {
            localCoordinate = point;
            projectCoordinate = transform?.OfPoint(localCoordinate) ?? localCoordinate;
            // A bare XYZ has no geometry reference.
            localPointReference = null;
        }

        public XYZ ProjectCoordinate => projectCoordinate;
        public XYZ LocalCoordinate => localCoordinate;
        public Reference LocalPointReference => localPointReference;
    }
}
