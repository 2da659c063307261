using Autodesk.Revit.DB;
using System.Linq;
using System.Collections.Generic;

using DB = Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// Checks if the line is vertical and the given elevation lies within its extent, widened by a tolerance.
        /// </summary>
        /// <param name="line">The line to check.</param>
        /// <param name="distance">The elevation to check against the line's end points.</param>
        /// <param name="maxDistance">The tolerance applied to the elevation.</param>
        /// <returns>True if the line is vertical and the elevation is within its extent, otherwise false.</returns>
        public static bool IsWithinLineExtent(this DB.Line line, double distance, double? maxDistance = null)
        {
            if (line.IsVertical())
            {
                double endZ0 = line.GetEndPoint(0).Z;
                double endZ1 = line.GetEndPoint(1).Z;
                double point1Z = System.Math.Min(endZ0, endZ1);
                double point2Z = System.Math.Max(endZ0, endZ1);

                // With no tolerance the elevation must lie strictly between the two end Z values.
                maxDistance ??= 0.0;

                // The tolerance widens the range on both sides and the comparisons are strict.
                // Example: end Z values 0 and 10, tolerance 0.5, elevation 10.3 gives 10.8 > 0 and
                // 9.8 < 10, so true.
                if (distance + maxDistance > point1Z)
                {
                    return distance - maxDistance < point2Z;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Returns the center of the points' bounding range
        /// </summary>
        /// <param name="points">XYZ points</param>
        /// <returns></returns>
        public static XYZ ComputeCenter(this IEnumerable<XYZ> points)
        {
            var array = points.ToArray();

            var firstMinMaxValues = Sequences.MinMax(array.Select(v => v.X));
            var secondMinMaxValues = Sequences.MinMax(array.Select(v => v.Y));
            var thirdMinMaxValues = Sequences.MinMax(array.Select(v => v.Z));

            var min = new XYZ(firstMinMaxValues.Item1, secondMinMaxValues.Item1, thirdMinMaxValues.Item1);
            var max = new XYZ(firstMinMaxValues.Item2, secondMinMaxValues.Item2, thirdMinMaxValues.Item2);

            // This is the midpoint of the per-axis range, not the mean of the points. Example:
            // (0,0,0), (2,0,0) and (10,4,0) give (5,2,0), while their mean is (4,1.33,0).
            var result = min.Add(max).Multiply(0.5);

            return result;
        }

        /// <summary>
        /// Fits a line with the given direction through the points and returns its middle point
        /// </summary>
        /// <param name="points">XYZ points</param>
        /// <param name="direction">Direction of the line</param>
        /// <returns></returns>
        public static XYZ FitLineThroughPoints(this IEnumerable<XYZ> points, XYZ direction)
        {
            var projector = new PlaneProjector();
            // The plane is perpendicular to the direction, so projecting removes each point's
            // position along the line.
            projector.Plane = Plane.CreateByNormalAndOrigin(direction, XYZ.Zero);

            var uvs = points.Select(projector.ProjectToPlane);
            // The fitted line passes through the centre of the projected points' UV bounding
            // range.
            var center = PointFromUV(projector.Plane, GetCenterUV(ToBoundingBoxUV(uvs)));
            projector.Line = DB.Line.CreateUnbound(center, direction);

            // The parameter is the midpoint of the smallest and largest per-point values along the
            // line.
            double parameter = Sequences.YieldPair(Sequences.MinMax(points.Select(projector.DistanceToLine))).Average();

            // False means the parameter is raw, not normalised to the curve's bounds.
            return projector.Line.Evaluate(parameter, false);
        }

        /// <summary>
        /// Gets the distance from the line to the point
        /// </summary>
        /// <param name="line">Line</param>
        /// <param name="point">Point XYZ</param>
        /// <returns></returns>
        public static double DistanceToPoint(this DB.Line line, XYZ point) =>
            NormalizedLine(line).Project(point).Distance;

        /// <summary>
        /// Gets the center of the bounding box
        /// </summary>
        /// <param name="box">Bounding box</param>
        /// <returns></returns>
        public static XYZ GetCenterXYZ(this DB.BoundingBoxXYZ box) => box.Min.Add(box.Max).Multiply(0.5);

        /// <summary>
        /// Gets the width of the bounding box
        /// </summary>
        /// <param name="box">Bounding box</param>
        /// <returns></returns>
        public static double GetWidth(this DB.BoundingBoxUV box) => box.Max.Subtract(box.Min).U;

        /// <summary>
        /// Gets the height of the bounding box
        /// </summary>
        /// <param name="box">Bounding box</param>
        /// <returns></returns>
        public static double GetHeight(this DB.BoundingBoxUV box) => box.Max.Subtract(box.Min).V;

        /// <summary>
        /// Gets bounding box from Xyzs
        /// </summary>
        /// <param name="points">XYZ points</param>
        /// <returns></returns>
        public static DB.BoundingBoxXYZ ToBoundingBoxUV(this IEnumerable<XYZ> points)
        {
            var array = points.ToArray();
            var (minX, maxX) = Sequences.MinMax(array.Select(p => p.X));
            var (minY, maxY) = Sequences.MinMax(array.Select(p => p.Y));
            var (minZ, maxZ) = Sequences.MinMax(array.Select(p => p.Z));
            var bb = new DB.BoundingBoxXYZ();
            bb.Min = new XYZ(minX, minY, minZ);
            bb.Max = new XYZ(maxX, maxY, maxZ);

            return bb;
        }

        /// <summary>
        /// Gets the center of the UV bounding box
        /// </summary>
        /// <param name="box">Bounding box</param>
        /// <returns></returns>
        public static UV GetCenterUV(this DB.BoundingBoxUV box) => box.Min.Add(box.Max).Multiply(0.5);

        /// <summary>
        /// Gets the boxUV from UVs
        /// </summary>
        /// <param name="points">UV points</param>
        /// <returns></returns>
        public static DB.BoundingBoxUV ToBoundingBoxUV(this IEnumerable<UV> points)
        {
            var array = points.ToArray();
            var (minU, maxU) = Sequences.MinMax(array.Select(p => p.U));
            var (minV, maxV) = Sequences.MinMax(array.Select(p => p.V));
            var bb = new DB.BoundingBoxUV();
            bb.Min = new UV(minU, minV);
            bb.Max = new UV(maxU, maxV);

            return bb;
        }

        /// <summary>
        /// Gets the XYZ on the plane from UV
        /// </summary>
        /// <param name="plane">Plane</param>
        /// <param name="uv">UV</param>
        /// <returns></returns>
        public static XYZ PointFromUV(this DB.Plane plane, UV uv) => plane.Origin.Add(plane.XVec.Multiply(uv.U))
            .Add(plane.YVec.Multiply(uv.V));

        /// <summary>
        /// Gets the intersection of the line with the plane
        /// </summary>
        /// <param name="plane">Plane</param>
        /// <param name="line">Line</param>
        /// <returns></returns>
        public static XYZ IntersectLineWithPlane(this DB.Plane plane, Line line)
        {
            plane.Project(line.Origin, out var uv1, out var dist1);
            plane.Project(line.Origin.Add(line.Direction), out var uv2, out var dist2);

            var point1 = plane.PointFromUV(uv1);
            var point2 = plane.PointFromUV(uv2);

            // When the direction is along the plane normal both projections coincide, so the line
            // meets the plane at its origin's projection; building a line from two equal points is
            // avoided this way.
            if (IsAlmostEqualTo(point1, point2))
                return point1;

            // The unbound line lies in the plane along the projected direction, so it crosses the
            // given line exactly where that line meets the plane.
            var lineWithoutBound = Line.CreateUnbound(point1, point2.Subtract(point1));

            var (result, intersectionResult) = GetFirstIntersection((Curve)line, (Curve)lineWithoutBound);

            // A disjoint result gives null rather than a point.
            return result == SetComparisonResult.Disjoint ? null : intersectionResult.XYZPoint;
        }

        public static ElementGeometry ToContext(this Element link,
            View? view = null, bool isNetworkRequest = false)
        {
            // Without an explicit view the element's document's active view is used.
            view = view ?? link.Document.ActiveView;
            var container = new ElementGeometry(link, view, isNetworkRequest);

            // Only a container whose status is CachedGeometryObject is returned; any other status
            // gives null.
            return !Equals(container.Status, GeometryObjectHolder.CachedGeometryObject) ? null : container;
        }
    }
}
