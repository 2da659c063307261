/*
 * Extension methods on Revit faces, points, lines, curves and views that measure distances, swap
 * single coordinates, build, trim, move and stretch lines, and find a center or bounding box for
 * elements shown in a view. Most of the arithmetic is handed to holder helpers, and thresholds and
 * flags come from StateCodes. The line helpers feed each other: GetBoundedLine feeds
 * NormalizedLine, and both feed GetSubLine and IsPointOnLine. GetEndpoints feeds Translate and
 * Extend, and ComputeBoundingBox feeds GetBoundingBoxCenter. The only shared state is the static
 * delegate fields in DelegateCache, which are filled the first time they are used.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        public static double DistanceToFace(this Autodesk.Revit.DB.Face face, Autodesk.Revit.DB.XYZ point)
        {
            // Both locals are passed by ref so StateHolder552 can fill them. Only distance is
            // returned; uv is thrown away, and distance stays at its default if the call never
            // writes it.
            Autodesk.Revit.DB.UV uv = default;
            double distance = default;
            StateHolder552.Invoke(SingletonHolder0246.Invoke(face), point, ref uv, ref distance);
            return distance;
        }
        public static double DistanceTo(this Autodesk.Revit.DB.XYZ first, Autodesk.Revit.DB.XYZ second)
        {
            // Casting to object forces a reference null check that no XYZ operator overload can
            // change. A null on either side gives a fixed StateCodes value instead of a computed
            // distance.
            if ((object)first == null || (object)second == null)
            {
                return StateCodes.GetDouble(83428);
            }
            return StaticHolder0797.Invoke(first, second);
        }
        public static double ManhattanDistance(this Autodesk.Revit.DB.XYZ first, Autodesk.Revit.DB.XYZ second)
        {
            Autodesk.Revit.DB.XYZ difference = SelfHolder0472.InvokeStatic(first, second);
            // Sums InstanceHolder0553 applied to each of the three values read from the
            // difference, so the result is independent of which point comes first only if
            // SelfHolder0472 and InstanceHolder0553 make it so.
            return InstanceHolder0553.InvokeStatic(SelfHolder0283.Invoke(difference)) + InstanceHolder0553.InvokeStatic(InstanceHolder0939.Invoke(difference)) + InstanceHolder0553.InvokeStatic(InstanceHolder092.Invoke(difference));
        }
        public static bool IsAlmostEqualTo(this Autodesk.Revit.DB.XYZ point, Autodesk.Revit.DB.XYZ other)
        {
            // The ternary gives 1 when the distance is above the StateCodes threshold and 0 when
            // it is at or below it. Because the test is written as !(<=), a NaN distance also
            // gives 1. The final answer depends on which of these StateCodes constant 83444
            // matches.
            return (!(StaticHolder0797.Invoke(point, other) <= StateCodes.GetDouble(83436)) ? 
                1 : 0) == StateCodes.GetConstant(83444);
        }
        public static Autodesk.Revit.DB.XYZ ComputeNormal(this Autodesk.Revit.DB.XYZ first, Autodesk.Revit.DB.XYZ second)
        {
            return Holder01.InvokeStatic(DistanceCalculator.Invoke(first, second), 
                XYZNormalizer.Invoke(second));
        }
        public static Autodesk.Revit.DB.XYZ GetBoundingBoxCenter(this Autodesk.Revit.DB.View view, System.Collections.Generic.ICollection<Autodesk.Revit.DB.ElementId> elementIds)
        {
            // An empty collection skips the bounding-box work. A null collection makes
            // Enumerable.Any throw.
            if (System.Linq.Enumerable.Any<Autodesk.Revit.DB.ElementId>(elementIds))
            {
                Autodesk.Revit.DB.BoundingBoxXYZ box = ComputeBoundingBox(view, elementIds);
                // ComputeBoundingBox can return null, and that case falls through to the same
                // sentinel used for empty input.
                if ((object)box != null)
                {
                    return SelfInstanceHolder662.InvokeStatic(ConstantHolder572.InvokeStatic(StaticHolder734.Invoke(box), SelfHolder080.Invoke(box)), StateCodes.GetDouble(83448));
                }
            }
            return SentinelType94.InvokeStatic();
        }
        public static Autodesk.Revit.DB.XYZ GetAverageCenter(this Autodesk.Revit.DB.View view, System.Collections.Generic.ICollection<Autodesk.Revit.DB.Element> elements)
        {
            ConnectorFilters.ElementLocator locator = new ConnectorFilters.ElementLocator();
            locator.ActiveView = view;
            // ToArray runs GetLocation once per element, so the three Average passes below read
            // stored points rather than locating the elements again.
            Autodesk.Revit.DB.XYZ[] locations = System.Linq.Enumerable.ToArray<Autodesk.Revit.DB.XYZ>(System.Linq.Enumerable.Select<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.XYZ>(elements, new System.Func<Autodesk.Revit.DB.Element, Autodesk.Revit.DB.XYZ>(locator.GetLocation)));
            if (Sequences.None<Autodesk.Revit.DB.XYZ>(locations))
            {
                return SentinelType94.InvokeStatic();
            }
            // Each component delegate is created on first use and kept in a static DelegateCache
            // field, so later calls reuse it.
            return SharedInstanceHolder69.InvokeStatic(System.Linq.Enumerable.Average<Autodesk.Revit.DB.XYZ>(locations, ConnectorFilters.DelegateCache.XyzToX ?? (ConnectorFilters.DelegateCache.XyzToX = new System.Func<Autodesk.Revit.DB.XYZ, double>(ConnectorFilters.DelegateCache.Instance.GetXComponent))), System.Linq.Enumerable.Average<Autodesk.Revit.DB.XYZ>(locations, ConnectorFilters.DelegateCache.XyzToY ?? (ConnectorFilters.DelegateCache.XyzToY = new System.Func<Autodesk.Revit.DB.XYZ, double>(ConnectorFilters.DelegateCache.Instance.GetYComponent))), System.Linq.Enumerable.Average<Autodesk.Revit.DB.XYZ>(locations, ConnectorFilters.DelegateCache.XyzToZ ?? (ConnectorFilters.DelegateCache.XyzToZ = new System.Func<Autodesk.Revit.DB.XYZ, double>(ConnectorFilters.DelegateCache.Instance.GetZComponent))));
        }
        public static Autodesk.Revit.DB.BoundingBoxXYZ ComputeBoundingBox(this Autodesk.Revit.DB.View view, System.Collections.Generic.ICollection<Autodesk.Revit.DB.ElementId> elementIds)
        {
            ConnectorFilters.ElementGeometryProvider provider = new ConnectorFilters.ElementGeometryProvider();
            provider.ActiveView = view;
            // The query is deferred: elements are fetched, turned into geometry and flattened into
            // points only when ToBoundingBoxUV enumerates the sequence.
            return ToBoundingBoxUV(System.Linq.Enumerable.SelectMany<ElementGeometry, Autodesk.Revit.DB.XYZ>(System.Linq.Enumerable.Select<Autodesk.Revit.DB.Element, ElementGeometry>(GetElements(elementIds, SelfHolder0342.Invoke(provider.ActiveView)), new System.Func<Autodesk.Revit.DB.Element, ElementGeometry>(provider.GetGeometry)), 
                
                ConnectorFilters.DelegateCache.XyzListToPoints ?? (ConnectorFilters.DelegateCache.XyzListToPoints = new System.Func<ElementGeometry, System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.XYZ>>(ConnectorFilters.DelegateCache.Instance.SelectPointPositions))));
        }
        public static Autodesk.Revit.DB.XYZ DirectionTo(this Autodesk.Revit.DB.XYZ start, Autodesk.Revit.DB.XYZ end)
        {
            // Null input or coincident points give null instead of a direction, so callers must
            // check the result.
            if ((object)start == null || (object)end == null || start.IsAlmostEqualTo(end))
            {
                return null;
            }
            // The difference is taken as end minus start, so the direction points from start
            // toward end; swapping the arguments reverses it.
            return XYZNormalizer.Invoke(SelfHolder0472.InvokeStatic(end, start));
        }
        public static System.Collections.Generic.IEnumerable<System.ValueTuple<Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ, double>> PointsWithProjections(this Autodesk.Revit.DB.Line line, System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.XYZ> points)
        {
            ConnectorFilters.LineIntersector intersector = new ConnectorFilters.LineIntersector();
            intersector.BaseLine = line;
            // Select is lazy, so each enumeration calls IntersectWith again for every point
            // against the one BaseLine stored in the intersector.
            return System.Linq.Enumerable.Select<Autodesk.Revit.DB.XYZ, System.ValueTuple<Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ, double>>(points, new System.Func<Autodesk.Revit.DB.XYZ, System.ValueTuple<Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ, double>>(intersector.IntersectWith));
        }
        public static Autodesk.Revit.DB.Line NormalizedLine(this Autodesk.Revit.DB.Line line)
        {
            Autodesk.Revit.DB.Line result = GetBoundedLine(line);
            if (InstanceHolder0953.Invoke(result))
            {
                // Any return value of LineAdjuster is ignored, so its effect must land on result
                // itself, which is then returned.
                LineAdjuster.Invoke(result);
            }
            return result;
        }
        public static Autodesk.Revit.DB.Line GetSubLine(this Autodesk.Revit.DB.Line line, double start, double end)
        {
            // Lines that pass InstanceHolder0953 are normalized first; all others are only
            // bounded. Both start and end are then evaluated on that source line.
            Autodesk.Revit.DB.Line source = InstanceHolder0953.Invoke(line) ? line.NormalizedLine() : line.GetBoundedLine();
            // The flag passed to SentinelHolder007 comes from a StateCodes constant, and the end
            // point below reads a separate constant for its flag.
            Autodesk.Revit.DB.XYZ startPoint = SentinelHolder007.Invoke(source, start, StateCodes.GetConstant(83456) != 0);
            Autodesk.Revit.DB.XYZ endPoint = SentinelHolder007.Invoke(source, end, StateCodes.GetConstant(83460) != 0);
            return LineFactory.InvokeStatic(startPoint, endPoint);
        }
        public static Autodesk.Revit.DB.Line GetBoundedLine(this Autodesk.Revit.DB.Line line)
        {
            if (!InstanceHolder0953.Invoke(line))
            {
                // Lines that fail InstanceHolder0953 are rebuilt by IndigoHolder2 from two values
                // read off the line. The other branch rebuilds a line from its two endpoints.
                return IndigoHolder2.InvokeStatic(CookieJar2.Invoke(line), DualHolder022.Invoke(line));
            }
            return LineFactory.InvokeStatic(ConstantHolder642.Invoke(line, StateCodes.GetConstant(83464)), ConstantHolder642.Invoke(line, StateCodes.GetConstant(83468)));
        }
        public static Autodesk.Revit.DB.XYZ ProjectToYZPlane(this Autodesk.Revit.DB.XYZ point)
        {
            // Only X is replaced, by a StateCodes value; Y and Z are kept as they are.
            return point.WithX(StateCodes.GetDouble(83472));
        }
        public static Autodesk.Revit.DB.XYZ ProjectToXZPlane(this Autodesk.Revit.DB.XYZ point)
        {
            return point.WithY(StateCodes.GetDouble(83480));
        }
        public static Autodesk.Revit.DB.XYZ ProjectToXYPlane(this Autodesk.Revit.DB.XYZ point)
        {
            return point.WithZ(StateCodes.GetDouble(83488));
        }
        public static Autodesk.Revit.DB.XYZ WithX(this Autodesk.Revit.DB.XYZ point, double value)
        {
            // Builds a new point rather than changing the one passed in, copying the two
            // components that are not replaced.
            return SharedInstanceHolder69.InvokeStatic(value, InstanceHolder0939.Invoke(point), InstanceHolder092.Invoke(point));
        }
        public static Autodesk.Revit.DB.XYZ WithY(this Autodesk.Revit.DB.XYZ point, double value)
        {
            return SharedInstanceHolder69.InvokeStatic(SelfHolder0283.Invoke(point), value, InstanceHolder092.Invoke(point));
        }
        public static Autodesk.Revit.DB.XYZ WithZ(this Autodesk.Revit.DB.XYZ point, double value)
        {
            return SharedInstanceHolder69.InvokeStatic(SelfHolder0283.Invoke(point), InstanceHolder0939.Invoke(point), value);
        }
        public static System.ValueTuple<Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ> GetEndpoints(this Autodesk.Revit.DB.Curve curve)
        {
            // Translate and Extend both read their endpoints through this method, so the constant
            // indices here decide which end counts as Item1.
            return new System.ValueTuple<Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ>(ConstantHolder642.Invoke(curve, StateCodes.GetConstant(83496)), ConstantHolder642.Invoke(curve, StateCodes.GetConstant(83500)));
        }
        public static Autodesk.Revit.DB.Line Translate(this Autodesk.Revit.DB.Line line, Autodesk.Revit.DB.XYZ offset)
        {
            System.ValueTuple<Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ> endpoints = line.GetEndpoints();
            // Adding the same offset to both endpoints moves the line without changing its length
            // or direction.
            return LineFactory.InvokeStatic(ConstantHolder572.InvokeStatic(endpoints.Item1, offset), ConstantHolder572.InvokeStatic(endpoints.Item2, offset));
        }
        public static Autodesk.Revit.DB.Line Extend(this Autodesk.Revit.DB.Line line, double distance)
        {
            System.ValueTuple<Autodesk.Revit.DB.XYZ, Autodesk.Revit.DB.XYZ> endpoints = line.GetEndpoints();
            Autodesk.Revit.DB.XYZ direction = DualHolder022.Invoke(line);
            // Only the second endpoint moves, along DualHolder022 scaled by distance; the first
            // endpoint stays fixed.
            return LineFactory.InvokeStatic(endpoints.Item1, ConstantHolder572.InvokeStatic(endpoints.Item2, InstanceHolder0972.InvokeStatic(direction, distance)));
        }
        public static bool IsPointOnLine(this Autodesk.Revit.DB.Line line, Autodesk.Revit.DB.XYZ point, double tolerance = default(double))
        {
            if (InstanceHolder0953.Invoke(line))
            {
                double start = InstanceHolder0159.Invoke(line, StateCodes.GetConstant(83504));
                double end = InstanceHolder0159.Invoke(line, StateCodes.GetConstant(83508));
                double parameter = Sentinel034.Invoke(SingletonHolder0463.Invoke(line.NormalizedLine(), point));
                // Both comparisons are strict, with the range widened by the tolerance. With start
                // 0, end 10 and tolerance 0.5, a parameter of -0.3 passes because 0.2 > 0 and -0.8
                // < 10. A parameter of 10.5 fails because 10 < 10 is false. With a tolerance of
                // zero, a point exactly at an end fails.
                if (parameter + tolerance > start)
                {
                    return parameter - tolerance < end;
                }
                return StateCodes.GetConstant(83512) != 0;
            }
            // Lines that fail InstanceHolder0953 are not measured; the answer is whatever
            // StateCodes constant 83516 yields.
            return StateCodes.GetConstant(83516) != 0;
        }
    }
}
