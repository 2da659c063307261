/*
 * Helpers that route conduit between Revit connectors: connected-instance lookups, quadrant and
 * angle arithmetic, and several state holders whose methods run LINQ pipelines over parallel
 * arrays. Entry i of each array in a state object describes one route, and Zip pairs the arrays by
 * position, so they must be aligned; Zip stops at the shortest array and silently drops the rest.
 * Most per-item work goes through method groups on the shared DelegateCache.Instance, which keeps
 * no per-call data. ConduitRouteState and SegmentFilterState reach shared data through a parent
 * ConduitBuilderState. Methods that read a field need another step to have filled it first, such
 * as conduitTypes before conduit creation.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed partial class ConduitRouter
    {
        /// <summary>
        /// Wraps each connector in a connector array and returns the first instance found for the pair.
        /// </summary>
        /// <param name="connector1">The first connector.</param>
        /// <param name="connector2">The second connector.</param>
        /// <param name="supportFromFirst">Option passed on for the first connector.</param>
        /// <param name="allowReverse">if set to <c>true</c> the route may be reversed.</param>
        /// <returns></returns>
        internal static FamilyInstance FindConnectedInstance(Connector connector1, Connector connector2, bool supportFromFirst = false,
            bool allowReverse = false)
        {
            // Each connector is wrapped in an array whose length and slot both come from
            // StateCodes, so the array overload of FindConnectedInstance can be reused for a
            // single pair.
            Connector[] connectors1 = ConnectorArrayFactory.CreateArray(StateCodes.GetInt32(77128));
            connectors1[StateCodes.GetInt32(77132)] = connector1;
            Connector[] connectors2 = ConnectorArrayFactory.CreateArray(StateCodes.GetInt32(77136));
            connectors2[StateCodes.GetInt32(77140)] = connector2;

            // supportFromFirst and allowReverse are passed on unchanged to the array overload.
            FamilyInstance[] instances = FindConnectedInstance(connectors1, connectors2, supportFromFirst, allowReverse);
            // If the array overload returns null, the null-conditional gives null. An empty array
            // also gives null through FirstOrDefault, so callers must handle null either way.
            return instances?.FirstOrDefault();
        }

        /// <summary>
        /// Same wrapping as the overload above, with different StateCodes keys, but the array
        /// overload is called without the two flags, so that overload's own defaults apply.
        /// </summary>
        public static FamilyInstance FindConnectedInstance(Connector connector1, Connector connector2)
        {
            Connector[] connectors1 = ConnectorArrayFactory.CreateArray(StateCodes.GetInt32(77252));
            connectors1[StateCodes.GetInt32(77256)] = connector1;
            Connector[] connectors2 = ConnectorArrayFactory.CreateArray(StateCodes.GetInt32(77260));
            connectors2[StateCodes.GetInt32(77264)] = connector2;

            FamilyInstance[] instances = FindConnectedInstance(connectors1, connectors2);
            return instances?.FirstOrDefault();
        }

        /// <summary>
        /// The connector's owner is tried first as a Conduit. If it is not one, the first Conduit
        /// among the elements connected to that owner, selected through
        /// ConnectorFilterSlotHolder.ConnectorFilter, is returned, or null if there is none.
        /// </summary>
        private static Conduit GetConduitConnectedToAConnector(Connector conn)
        {
            // The null check keeps ConnectorOwner.Call from being reached with a null connector.
            Conduit conduit = ConduitCast.AsConduit(conn != null ? ConnectorOwner.Call(conn) : null);
            if (conduit == null)
            {
                // A null connector stops here without the connected-element search, which would
                // otherwise call ConnectorOwner on null.
                if (conn == null) return null;
                conduit = ConnectorFilters.GetConnectedElements(ConnectorOwner.Call(conn), ConnectorFilterSlotHolder.ConnectorFilter)
                    .OfType<Conduit>().FirstOrDefault();
            }
            return conduit;
        }

        /// <summary>
        /// Maps an angle to one of four Quadrant bands. Angles below a StateCodes threshold are
        /// first shifted by whole periods. Each band edge then passes through
        /// ConnectorFilters.ConvertAngle before it is compared.
        /// </summary>
        private static Quadrant GetQuadrant(double angle)
        {
            if (angle < StateCodes.GetDouble(77372))
            {
                // RoundingProxy rounds the angle divided by a StateCodes period. The result is
                // scaled by the product of two more StateCodes values and added back, so the
                // checks below see the shifted angle.
                double turns = RoundingProxy.Call(angle / StateCodes.GetDouble(77380));
                angle += turns * StateCodes.GetDouble(77388) * StateCodes.GetDouble(77396);
            }
            // The first band is the one that wraps around: it is chosen when the angle is below
            // one converted bound or at or above another.
            if (angle < ConnectorFilters.ConvertAngle(StateCodes.GetDouble(77404)) ||
                angle >= ConnectorFilters.ConvertAngle(StateCodes.GetDouble(77412)))
            {
                return (Quadrant)StateCodes.GetInt32(77420);
            }
            // The remaining bands are tested with strict upper bounds in ascending order, so an
            // angle exactly on a bound falls into the next band.
            if (angle < ConnectorFilters.ConvertAngle(StateCodes.GetDouble(77424)))
            {
                return (Quadrant)StateCodes.GetInt32(77432);
            }
            if (angle < ConnectorFilters.ConvertAngle(StateCodes.GetDouble(77436)))
            {
                return (Quadrant)StateCodes.GetInt32(77444);
            }
            // Anything not caught above lands in the last band. Which Quadrant member each branch
            // returns is set by the StateCodes value cast to the enum.
            return (Quadrant)StateCodes.GetInt32(77448);
        }

        /// <summary>
        /// Case-insensitive or not depends on TextUtilities.AreEqual. The comparison target is a
        /// resource string, and HasMatchingName and NameMatcher.MatchesFlag both rely on this test.
        /// </summary>
        internal static bool IsMatchingName(string name)
        {
            return TextUtilities.AreEqual(name, ResourceStrings.Get(310698));
        }

        /// <summary>
        /// Collection of small projections, comparisons and tuple builders used as method groups in
        /// Zip, Select, Where and ForEach chains. Its only field is Instance.
        /// </summary>
        internal sealed class DelegateCache
        {
            /// <summary>
            /// Every DelegateCache method group in this file is taken from this one shared
            /// instance.
            /// </summary>
            public static readonly DelegateCache Instance = ConstantHolderD.Call();

            /// <summary>
            /// The plane is built from the first connector's origin and the orientation of each
            /// connector, with both orientations passed through Estuary.
            /// </summary>
            internal Plane MakePlane(Connector first, Connector second)
            {
                return PlaneBuilder.Call(ConnectorOrigin.Invoke(first),
                    Estuary.Invoke(ConnectorOrientation.Invoke(first)),
                    Estuary.Invoke(ConnectorOrientation.Invoke(second)));
            }

            internal XYZ GetMidpoint(Connector first, Connector second)
            {
                return ConnectorFilters.Midpoint(ConnectorOrigin.Invoke(first), ConnectorOrigin.Invoke(second));
            }

            /// <summary>
            /// The distance comes back from ProjectOnto through an out parameter and is returned
            /// alongside the projected point as a tuple.
            /// </summary>
            internal (XYZ, double) ProjectOntoPlane(Plane plane, Connector connector)
            {
                XYZ projected = ConnectorFilters.ProjectOnto(plane, ConnectorOrigin.Invoke(connector), out double distance);
                return (projected, distance);
            }

            /// <summary>
            /// A null tolerance is passed, so ToleranceComparer decides the tolerance used against
            /// the StateCodes reference.
            /// </summary>
            internal bool IsAlmostZero(double value)
            {
                return ToleranceComparer.IsAlmostEqual(value, StateCodes.GetDouble(134820), null);
            }

            /// <summary>
            /// CreateConnectorSegment and CreateConnectorSpan do the same thing and differ only in
            /// the StateCodes key that sets the ConnectorLines flag.
            /// </summary>
            internal Line CreateConnectorLine(Connector connector)
            {
                return ConnectorLines.CreateLine(connector, StateCodes.GetInt32(134828) != 0);
            }

            internal IntersectionResult IntersectLine(Line line, XYZ point)
            {
                return TupleFactory.Invoke(line, point);
            }

            internal XYZ GetIntersectionPoint(IntersectionResult result)
            {
                return Drift.Invoke(result);
            }

            internal double GetLineParameter(IntersectionResult result)
            {
                return IntersectionParameter.Invoke(result);
            }

            internal double GetLineOffset(IntersectionResult result)
            {
                return IntersectionDistance.Invoke(result);
            }

            /// <summary>
            /// The value from GetSizeOrConnectorValue, controlled by three StateCodes flags and a
            /// StateCodes double, is divided by a StateCodes divisor.
            /// </summary>
            internal double GetConduitLength(Conduit conduit)
            {
                return ConnectorFilters.GetSizeOrConnectorValue(conduit, StateCodes.GetInt32(134832) != 0,
                           StateCodes.GetInt32(134836) != 0, StateCodes.GetDouble(134840),
                           StateCodes.GetInt32(134848) != 0)
                       / StateCodes.GetDouble(134852);
            }

            /// <summary>
            /// If the second connector's orientation is not at the same position as VectorConstant
            /// within a StateCodes tolerance, both orientations are combined through
            /// VectorCombiner; otherwise the second orientation alone is returned. BuildRoutes uses
            /// this for each start/end connector pair.
            /// </summary>
            internal XYZ GetOrientedPoint(Connector first, Connector second)
            {
                if (!ConnectorFilters.AreSamePosition(Estuary.Invoke(ConnectorOrientation.Invoke(second)),
                        VectorConstant.Call(), StateCodes.GetDouble(134860)))
                {
                    return VectorCombiner.Invoke(Estuary.Invoke(ConnectorOrientation.Invoke(first)),
                        Estuary.Invoke(ConnectorOrientation.Invoke(second)));
                }
                return Estuary.Invoke(ConnectorOrientation.Invoke(second));
            }

            internal Line CreateLine(XYZ first, XYZ second)
            {
                // LineBuilder gets the arguments in reverse order. In BuildRoutes, first is the
                // oriented vector and second is points[i], so points[i] is passed first.
                return LineBuilder.Call(second, first);
            }

            /// <summary>
            /// Pairs an instance's position with a connector's orientation as the segment input
            /// that GetDistanceToSegment reads.
            /// </summary>
            internal (XYZ, XYZ) GetInstanceEndpoints(FamilyInstance instance, Connector connector)
            {
                return (InstancePosition.Invoke(instance), Estuary.Invoke(ConnectorOrientation.Invoke(connector)));
            }

            internal double GetDistanceToSegment((XYZ, XYZ) segment, XYZ axis)
            {
                return AxisDistance.Invoke(segment.Item1, segment.Item2, axis);
            }

            internal (FamilyInstance, Line) PairInstanceWithLine(FamilyInstance instance, Line line)
            {
                return (instance, line);
            }

            /// <summary>
            /// Extends an (instance, line) pair into the triple that
            /// RouteBuilderState.CreateInstanceAt consumes.
            /// </summary>
            internal (FamilyInstance, Line, double) AppendDistance((FamilyInstance, Line) pair, double value)
            {
                return (pair.Item1, pair.Item2, value);
            }

            /// <summary>
            /// GetConnectorLabel returns exactly the same ConnectorFilters.GetName value.
            /// </summary>
            internal string GetConnectorName(Connector connector)
            {
                return ConnectorFilters.GetName(connector);
            }

            internal string GetConnectorLabel(Connector connector)
            {
                return ConnectorFilters.GetName(connector);
            }

            /// <summary>
            /// The same pattern recurs below: a bool is turned into 0 or 1 and compared with a
            /// StateCodes integer. If that integer is 1 the call's result passes through, if it is
            /// 0 the result is negated, and any other value always gives false.
            /// </summary>
            internal bool IsElementValid(FamilyInstance instance)
            {
                return (ConnectorFilters.IsValidElement(instance) ? 1 : 0) == StateCodes.GetInt32(134868);
            }

            internal ElementId GetConduitId(Conduit conduit)
            {
                return ElementTypeIdGetter.Invoke(conduit);
            }

            /// <summary>
            /// When the conduit type yields no symbol, null is returned before ElementIdAccessor is
            /// reached.
            /// </summary>
            internal ElementId GetSymbolIdForConduitType(ConduitType conduitType)
            {
                FamilySymbol symbol = Lantern.Invoke(conduitType);
                if (symbol == null)
                {
                    return null;
                }
                return ElementIdAccessor.Call(symbol);
            }

            internal ElementId GetSymbolId(FamilySymbol symbol)
            {
                return ElementIdAccessor.Invoke(symbol);
            }

            internal void Nothing()
            {
            }

            /// <summary>
            /// The type's name is combined with a resource string through ColumnExpressionBuilder,
            /// and HandlerHolderSeven returns an ElementType for it. LoadConduitTypes then casts
            /// that result to ConduitType.
            /// </summary>
            internal ElementType GetConduitElementType(ConduitType conduitType)
            {
                return HandlerHolderSeven.Invoke(conduitType,
                    ColumnExpressionBuilder.Call(NameGetter.Invoke(conduitType), ResourceStrings.Get(414914)));
            }

            internal (ConduitType, FamilySymbol) PairTypeWithSymbol(ConduitType conduitType, FamilySymbol symbol)
            {
                return (conduitType, symbol);
            }

            internal void ApplyTypeSymbol((ConduitType, FamilySymbol) pair)
            {
                ProtectedSentinelThree.Invoke(pair.Item1, pair.Item2);
            }

            internal Line CreateConnectorSegment(Connector connector)
            {
                return ConnectorLines.CreateLine(connector, StateCodes.GetInt32(134872) != 0);
            }

            /// <summary>
            /// The first item is the conduit's level id, not its own id. CreateConduitFromPair
            /// passes it in the same argument position that CreateConduitAtLine fills from
            /// LevelIdGetter.
            /// </summary>
            internal (ElementId, ConduitType) PairConduitWithType(Conduit conduit, ConduitType conduitType)
            {
                return (LevelIdGetter.Invoke(conduit), conduitType);
            }

            /// <summary>
            /// All connectors of the element, with no type filter, are sorted by distance to the
            /// reference and the farthest is taken. First throws InvalidOperationException if the
            /// element has no connectors. Ties keep GetConnectors order because OrderByDescending
            /// is stable.
            /// </summary>
            internal Connector FindFarthestConnector(Element element, Connector referenceConnector)
            {
                var order = new DescendingConnectorOrder();
                order.referenceConnector = referenceConnector;
                return ConnectorFilters.GetConnectors(element, Array.Empty<ConnectorType>())
                    .OrderByDescending(order.DistanceToReference).First();
            }

            /// <summary>
            /// Same as FindFarthestConnector with ascending order: the closest connector wins, and
            /// an element without connectors throws.
            /// </summary>
            internal Connector FindNearestConnector(Element element, Connector referenceConnector)
            {
                var order = new AscendingConnectorOrder();
                order.referenceConnector = referenceConnector;
                return ConnectorFilters.GetConnectors(element, Array.Empty<ConnectorType>())
                    .OrderBy(order.DistanceToReference).First();
            }

            internal LocationPoint GetLocationPoint(Element element)
            {
                return LocationPointCasts.CastToLocationPoint(ElementLocationGetter.Invoke(element));
            }

            /// <summary>
            /// The vector is the reference connector's origin minus the location's point, computed
            /// by PointDifference in that argument order. MoveLocation then passes it to
            /// StaticHolder051 together with the location.
            /// </summary>
            internal (LocationPoint, XYZ) PairLocationWithPoint(LocationPoint location, Connector referenceConnector)
            {
                return (location, PointDifference.Call(ConnectorOrigin.Invoke(referenceConnector), LocationPointGetter.Invoke(location)));
            }

            internal void MoveLocation((LocationPoint, XYZ) pair)
            {
                StaticHolder051.Invoke(pair.Item1, pair.Item2);
            }

            internal Line CreateConnectorSpan(Connector connector)
            {
                return ConnectorLines.CreateLine(connector, StateCodes.GetInt32(134876) != 0);
            }

            internal IntersectionResult IntersectLineWithConnector(Line line, Connector connector)
            {
                return TupleFactory.Invoke(line, ConnectorOrigin.Invoke(connector));
            }

            /// <summary>
            /// Packs the intersection's parameter and distance so GetFirstParameter and
            /// GetSecondValue can pick either one later.
            /// </summary>
            internal (double, double) GetIntersectionParams(IntersectionResult result)
            {
                return (IntersectionParameter.Invoke(result), IntersectionDistance.Invoke(result));
            }

            internal double GetFirstParameter((double, double) pair)
            {
                return pair.Item1;
            }

            /// <summary>
            /// GetLinePointForEnd and GetLinePointAtConnector are identical: each projects the
            /// connector origin onto the line.
            /// </summary>
            internal XYZ GetLinePointAt(Line line, Connector connector)
            {
                return ConnectorFilters.ProjectOntoLine(line, ConnectorOrigin.Invoke(connector));
            }

            internal XYZ GetLinePointForEnd(Line line, Connector connector)
            {
                return ConnectorFilters.ProjectOntoLine(line, ConnectorOrigin.Invoke(connector));
            }

            internal Transform GetConnectorTransform(Connector connector)
            {
                // The axis is built from the connector's orientation, and Ingot combines it with a
                // StateCodes value to produce the transform.
                return Ingot.Call(AxisBuilder.Call(Estuary.Invoke(ConnectorOrientation.Invoke(connector))), StateCodes.GetDouble(134880));
            }

            internal XYZ TransformPoint(Transform transform, XYZ point)
            {
                return TransformApplier.Invoke(transform, point);
            }

            internal double GetDistanceBetween(XYZ first, XYZ second)
            {
                return PointDistance.Invoke(first, second);
            }

            /// <summary>
            /// The angle is subtracted from a StateCodes constant. A result below the StateCodes
            /// threshold is raised by whole StateCodes periods. Because MagnitudeProxy is applied
            /// before rounding, the turn count here does not carry the sign that GetQuadrant's
            /// count does.
            /// </summary>
            internal double NormalizeAngle(double angle)
            {
                double result = StateCodes.GetDouble(134888) - angle;
                if (result < StateCodes.GetDouble(134896))
                {
                    double turns = RoundingProxy.Call(MagnitudeProxy.Call(result / StateCodes.GetDouble(134904)));
                    result += turns * StateCodes.GetDouble(134912);
                }
                return result;
            }

            internal bool IsWithinTolerance(double value)
            {
                double reference = StateCodes.GetDouble(134920);
                double? tolerance = null;
                // The nullable tolerance is handed to NullableDoubleResetter before use, so the
                // value sent to ToleranceComparer is whatever that resetter leaves.
                NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                return (ToleranceComparer.IsAlmostEqual(value, reference, tolerance) ? 1 : 0) == StateCodes.GetInt32(134928);
            }

            internal (double, double) SplitAngle(double angle)
            {
                // Casting Quadrant to int gives 0 for First through 3 for Fourth, and that ordinal
                // scales a StateCodes ratio. For example, a quadrant ordinal of 2 gives a base of
                // 2 times the first value divided by the second.
                double baseAngle = (int)GetQuadrant(angle) * StateCodes.GetDouble(134932) / StateCodes.GetDouble(134940);
                // The remainder is taken from the original angle, not the shifted angle
                // GetQuadrant compares internally. The remainder then goes through MagnitudeProxy
                // before it is returned.
                double remainder = angle - baseAngle;
                return (baseAngle, MagnitudeProxy.Call(remainder));
            }

            internal bool IsFirstWithinTolerance((double, double) pair)
            {
                double value = pair.Item1;
                double reference = StateCodes.GetDouble(134948);
                double? tolerance = null;
                NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                return (ToleranceComparer.IsAlmostEqual(value, reference, tolerance) ? 1 : 0) == StateCodes.GetInt32(134956);
            }

            internal XYZ GetLinePointAtConnector(Line line, Connector connector)
            {
                return ConnectorFilters.ProjectOntoLine(line, ConnectorOrigin.Invoke(connector));
            }

            internal double GetSecondValue((double, double) pair)
            {
                return pair.Item2;
            }

            internal (XYZ, XYZ) PairConnectorPoints(Connector first, Connector second)
            {
                return (ConnectorOrigin.Invoke(first), ConnectorOrigin.Invoke(second));
            }

            /// <summary>
            /// ArePointsEqual, ArePointsDistinct and ArePointsCoincident differ only in their
            /// StateCodes key. Whether true means equal or distinct is set by that key, not by the
            /// method name.
            /// </summary>
            internal bool ArePointsEqual((XYZ, XYZ) points)
            {
                return (ConnectorFilters.ArePointsAlmostEqual(points.Item1, points.Item2) ? 1 : 0) == StateCodes.GetInt32(134960);
            }

            internal (XYZ, XYZ) PairPoints(Connector first, Connector second)
            {
                return (ConnectorOrigin.Invoke(first), ConnectorOrigin.Invoke(second));
            }

            internal bool ArePointsDistinct((XYZ, XYZ) points)
            {
                return (ConnectorFilters.ArePointsAlmostEqual(points.Item1, points.Item2) ? 1 : 0) == StateCodes.GetInt32(134964);
            }

            internal (XYZ, XYZ) PairEndpoints(Connector first, Connector second)
            {
                return (ConnectorOrigin.Invoke(first), ConnectorOrigin.Invoke(second));
            }

            internal bool ArePointsCoincident((XYZ, XYZ) points)
            {
                return (ConnectorFilters.ArePointsAlmostEqual(points.Item1, points.Item2) ? 1 : 0) == StateCodes.GetInt32(134968);
            }

            /// <summary>
            /// A non-null instance is judged by Zephyr2. A null instance gets a fixed answer taken
            /// from a StateCodes flag.
            /// </summary>
            internal bool IsValidInstance(FamilyInstance instance)
            {
                if (instance != null)
                {
                    return (Zephyr2.Invoke(instance) ? 1 : 0) == StateCodes.GetInt32(134972);
                }
                return StateCodes.GetInt32(134976) != 0;
            }

            internal bool IsDefaultConnector(Connector connector)
            {
                // The object casts force reference comparison with the shared default, bypassing
                // any overloaded equality operator. The same holds in IsDefaultConduit and
                // IsDefaultSymbol.
                return (object)connector == (object)ConnectorDefaults.Default;
            }

            internal bool IsDefaultConduit(Conduit conduit)
            {
                return (object)conduit == (object)ConduitDefaults.Default;
            }

            internal PushValue GetConduitKind(Conduit conduit)
            {
                return ConnectorFilters.GetKind(conduit);
            }

            internal bool HasMatchingName(Conduit conduit)
            {
                return IsMatchingName(NameGetter.Invoke(conduit));
            }

            /// <summary>
            /// PushValueText takes the kind by ref, so it works on this parameter's copy. The
            /// resulting (text, flag) pair becomes NameMatcher.nameFlag in
            /// SymbolMatcher.FindMatchingSymbol.
            /// </summary>
            internal (string, bool) PairNameWithFlag(PushValue kind, bool flag)
            {
                return (PushValueText.Call(ref kind), flag);
            }

            /// <summary>
            /// Filters (symbol, index) pairs from SymbolMatcher.FindSymbolIndex, keeping only those
            /// with a symbol; GetSymbolIndex and GetSymbol read the two halves.
            /// </summary>
            internal bool HasSymbol((FamilySymbol, int) pair)
            {
                return pair.Item1 != null;
            }

            internal int GetSymbolIndex((FamilySymbol, int) pair)
            {
                return pair.Item2;
            }

            internal FamilySymbol GetSymbol((FamilySymbol, int) pair)
            {
                return pair.Item1;
            }

            internal bool IsDefaultSymbol(FamilySymbol symbol)
            {
                return (object)symbol == (object)SymbolDefaults.Default;
            }

            internal bool IsSymbolActive(FamilySymbol symbol)
            {
                return (SymbolActiveCheck.Invoke(symbol) ? 1 : 0) == StateCodes.GetInt32(134980);
            }

            /// <summary>
            /// SymbolMatcher.ActivateAll applies this to each entry of its symbolList.
            /// </summary>
            internal void ActivateSymbol(FamilySymbol symbol)
            {
                SymbolActivation.Invoke(symbol);
            }
        }

        /// <summary>
        /// Holds parallel per-route arrays and the document. BuildRoutes reads startConnectors,
        /// endConnectors, points and instances; CreateInstanceAtIndex reads startConnectors,
        /// targetConnectors and flags-independent indexes. The caller fills all of them beforehand.
        /// </summary>
        private sealed class RouteBuilderState
        {
            public Conduit[] conduits;
            public Document document;
            public XYZ[] points;
            public FamilySymbol[] symbols;
            public ElementId[] elementIds;
            public Connector[] startConnectors;
            public Connector[] endConnectors;
            public FamilyInstance[] instances;
            public Connector[] connectors;
            public XYZ[] directions;
            public Connector[] targetConnectors;
            public string[] names;
            public string[] labels;
            public Line[] lines;
            public PushValue[] kinds;
            public double[] distances;
            public double[] offsets;
            public double[] lengths;
            public double[] parameters;
            public bool allowReverse;
            public XYZ startPoint;
            public XYZ endPoint;
            public bool forceOrientation;
            public bool[] flags;

            internal void BuildRoutes()
            {
                // Materialized with ToArray because the oriented vectors are read twice, once for
                // routeLines and once for segmentDistances; this avoids running GetOrientedPoint
                // twice per route.
                XYZ[] orientedPoints = startConnectors.Zip(endConnectors, DelegateCache.Instance.GetOrientedPoint).ToArray();
                // Left lazy: the lines are created only while ForEach enumerates the final Zip.
                IEnumerable<Line> routeLines = orientedPoints.Zip(points, DelegateCache.Instance.CreateLine);
                // For route i, the position of instances[i] and the orientation of
                // startConnectors[i] form a segment, and its distance is measured against
                // orientedPoints[i] as the axis.
                double[] segmentDistances = instances
                    .Zip(startConnectors, DelegateCache.Instance.GetInstanceEndpoints)
                    .Zip(orientedPoints, DelegateCache.Instance.GetDistanceToSegment)
                    .ToArray();
                // Each route's instance, line and distance are joined into one triple. The
                // shortest of the arrays involved decides how many routes are handled.
                SequenceHelpers.ForEach(
                    instances.Zip(routeLines, DelegateCache.Instance.PairInstanceWithLine)
                        .Zip(segmentDistances, DelegateCache.Instance.AppendDistance),
                    CreateInstanceAt);
            }

            internal void CreateInstanceAt((FamilyInstance, Line, double) entry)
            {
                // The instance's id, the route line and the computed distance are passed to
                // ElementExtensions.RotateElement within the given document.
                ElementExtensions.RotateElement(document, ElementIdAccessor.Invoke(entry.Item1), entry.Item2, entry.Item3);
            }

            internal bool IsFlagged(int index)
            {
                // No bounds check is made, so an index outside flags throws
                // IndexOutOfRangeException.
                return flags[index];
            }

            internal void CreateInstanceAtIndex(int index)
            {
                // startConnectors[index] is connected to targetConnectors[index] through
                // CommandBase.ConnectElements using the default message icon.
                CommandBase.ConnectElements(startConnectors[index], targetConnectors[index], document, MessageIcons.Default);
            }
        }

        /// <summary>
        /// Shared state for conduit creation. ConduitRouteState and SegmentFilterState reach it
        /// through their parent field. LoadConduitTypes fills conduitTypes, which
        /// PairTypesWithSymbols, CollectConduitIds and ConduitRouteState.BuildConduits read, so it
        /// has to run before them.
        /// </summary>
        private sealed class ConduitBuilderState
        {
            public ConduitType[] conduitTypes;
            public ConduitType[] sourceConduitTypes;
            public FamilySymbol[] symbols;
            public Document document;
            public Conduit[] conduits;
            public ElementId[] elementIds;
            public Connector[] startConnectors;
            public FamilyInstance[] instances;
            public Connector[] endConnectors;
            public Connector[] targetConnectors;
            public string[] names;
            public string[] labels;
            public PushValue[] conduitKinds;
            public (double, double)[] parameterPairs;
            public Line[] lines;
            public double[] lengths;
            public double[] distances;
            public bool[] visibilityFlags;
            public double[] offsets;
            public bool[] validFlags;
            public bool[] flags;
            public Connector[] reverseConnectors;

            internal void LoadConduitTypes()
            {
                // Cast<ConduitType> throws InvalidCastException if any returned ElementType is not
                // a ConduitType. ToArray replaces the whole array, so earlier contents of
                // conduitTypes are dropped.
                conduitTypes = sourceConduitTypes.Select(DelegateCache.Instance.GetConduitElementType).Cast<ConduitType>().ToArray();
            }

            internal void PairTypesWithSymbols()
            {
                // conduitTypes[i] is paired with symbols[i] and passed to ApplyTypeSymbol. Extra
                // entries in the longer array are ignored.
                SequenceHelpers.ForEach(conduitTypes.Zip(symbols, DelegateCache.Instance.PairTypeWithSymbol),
                    DelegateCache.Instance.ApplyTypeSymbol);
            }

            internal void StartTransaction()
            {
                // CollectConduitIds runs as the body of RunInTransaction, named by a resource
                // string, so its document changes happen inside that transaction.
                ConnectorFilters.RunInTransaction(document, ResourceStrings.Get(414942), CollectConduitIds);
            }

            internal void CollectConduitIds()
            {
                // The ids of all current conduitTypes are gathered into a list and passed with the
                // document to InstanceHolder106.
                InstanceHolder106.Invoke(document, ConnectorFilters.GetIds(conduitTypes).ToList());
            }

            /// <summary>
            /// Both end points come from the line at StateCodes parameters. The new conduit uses
            /// the ConduitType's own id and the level id carried in pair.Item1.
            /// </summary>
            internal Conduit CreateConduitFromPair((ElementId, ConduitType) pair, Line line)
            {
                XYZ start = LinePointEvaluator.Invoke(line, StateCodes.GetDouble(135296), StateCodes.GetInt32(135304) != 0);
                XYZ end = LinePointEvaluator.Invoke(line, StateCodes.GetDouble(135308), StateCodes.GetInt32(135316) != 0);
                return InstanceHolder0113.Call(document, ElementIdAccessor.Invoke(pair.Item2), start, end, pair.Item1);
            }

            /// <summary>
            /// Unlike CreateConduitFromPair, the type id comes from the existing conduit through
            /// ElementTypeIdGetter, and the level from that conduit as well.
            /// </summary>
            internal Conduit CreateConduitAtLine(Conduit conduit, Line line)
            {
                XYZ start = LinePointEvaluator.Invoke(line, StateCodes.GetDouble(135320), StateCodes.GetInt32(135328) != 0);
                XYZ end = LinePointEvaluator.Invoke(line, StateCodes.GetDouble(135332), StateCodes.GetInt32(135340) != 0);
                return InstanceHolder0113.Call(document, ElementTypeIdGetter.Invoke(conduit), start, end, LevelIdGetter.Invoke(conduit));
            }

            internal ElementId CreateConnectorElementId(Connector referenceConnector, Connector otherConnector)
            {
                // FittingFactory receives otherConnector before referenceConnector, the reverse of
                // the parameter order. In BuildElementIds the reference is startConnectors[i] and
                // the other is endConnectors[i].
                return ElementIdAccessor.Invoke(FittingFactory.Invoke(SingletonHolder0802.Invoke(document), otherConnector, referenceConnector));
            }

            internal void MoveLocations()
            {
                // elementIds must be filled first; ConduitRouteState.BuildElementIds writes it.
                // Each element's location is cast to LocationPoint and paired with
                // startConnectors[i], and MoveLocation then applies the offset from that location
                // to the connector's origin.
                IEnumerable<Element> elements = ConnectorFilters.GetElements(elementIds, document);
                SequenceHelpers.ForEach(
                    elements.Select(DelegateCache.Instance.GetLocationPoint).ToArray()
                        .Zip(startConnectors, DelegateCache.Instance.PairLocationWithPoint),
                    DelegateCache.Instance.MoveLocation);
            }

            internal ElementId GetElementIdAt(int index)
            {
                return elementIds[index];
            }

            internal Line GetLineAt(int index)
            {
                return lines[index];
            }

            internal bool IsFlaggedAt(int index)
            {
                return flags[index];
            }

            internal void CreateTargetAt(int index)
            {
                // Like RouteBuilderState.CreateInstanceAtIndex, but it connects
                // startConnectors[index] to endConnectors[index] rather than to targetConnectors.
                CommandBase.ConnectElements(startConnectors[index], endConnectors[index], document, MessageIcons.Default);
            }
        }

        /// <summary>
        /// Per-call state that reads conduits and conduitTypes from parent but uses its own lines,
        /// startConnectors and endConnectors. BuildElementIds writes its result back into parent.
        /// </summary>
        private sealed class ConduitRouteState
        {
            public ElementId[] conduitIds;
            public Line[] lines;
            public ElementId[] secondaryIds;
            public Connector[] startConnectors;
            public Connector[] endConnectors;
            public ConduitBuilderState parent;

            internal void BuildConduits()
            {
                // For route i, the level of parent.conduits[i], the type parent.conduitTypes[i]
                // and lines[i] create one conduit. ToArray makes the creation calls run here
                // instead of whenever the ids are first read.
                conduitIds = ConnectorFilters.GetIds(
                    parent.conduits.Zip(parent.conduitTypes, DelegateCache.Instance.PairConduitWithType)
                        .Zip(lines, parent.CreateConduitFromPair)).ToArray();
                // A second conduit is created per (conduit, line) pair, copying the existing
                // conduit's type and level, so each line can yield two new conduits.
                secondaryIds = ConnectorFilters.GetIds(parent.conduits.Zip(lines, parent.CreateConduitAtLine)).ToArray();
            }

            internal void BuildElementIds()
            {
                // One fitting per start/end connector pair is created, and its id is stored into
                // the shared parent.elementIds, which MoveLocations later reads.
                parent.elementIds = startConnectors.Zip(endConnectors, parent.CreateConnectorElementId).ToArray();
            }
        }

        /// <summary>
        /// Captures the reference connector for the OrderByDescending key in FindFarthestConnector.
        /// The class itself computes a plain distance; the direction comes from the caller's
        /// ordering call.
        /// </summary>
        private sealed class DescendingConnectorOrder
        {
            public Connector referenceConnector;

            internal double DistanceToReference(Connector connector)
            {
                return DistanceMath.Invoke(ConnectorOrigin.Invoke(connector), ConnectorOrigin.Invoke(referenceConnector));
            }
        }

        /// <summary>
        /// Same key as DescendingConnectorOrder, used with OrderBy in FindNearestConnector.
        /// </summary>
        private sealed class AscendingConnectorOrder
        {
            public Connector referenceConnector;

            internal double DistanceToReference(Connector connector)
            {
                return DistanceMath.Invoke(ConnectorOrigin.Invoke(connector), ConnectorOrigin.Invoke(referenceConnector));
            }
        }

        /// <summary>
        /// Index-based checks over ranges and an axis, with the shared builder state reachable
        /// through parent.
        /// </summary>
        private sealed class SegmentFilterState
        {
            public (double, double)[] ranges;
            public XYZ axis;
            public ConduitBuilderState parent;

            internal bool IsRangeWithinTolerance(int index)
            {
                // No bounds check: index must be valid for ranges or an IndexOutOfRangeException
                // follows.
                double value = ranges[index].Item1;
                double reference = StateCodes.GetDouble(135600);
                double? tolerance = null;
                NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                return (ToleranceComparer.IsAlmostEqual(value, reference, tolerance) ? 1 : 0) == StateCodes.GetInt32(135608);
            }

            internal double GetNegatedRangeStart(int index)
            {
                // The range start plus a StateCodes offset c is negated; for a start of 3 the
                // result is -(3 + c).
                return -(ranges[index].Item1 + StateCodes.GetDouble(135612));
            }

            internal bool IsWithinAxisDistance(XYZ first, XYZ second)
            {
                // The comparison is strict, so a distance exactly equal to the StateCodes limit is
                // rejected.
                return AxisDistance.Invoke(first, second, axis) < StateCodes.GetDouble(135620);
            }
        }

        /// <summary>
        /// Looks up each symbol's record index, keeps symbols whose index passes the limit test,
        /// and picks the best by name and flag. filterContext, limit and the arrays are set by the
        /// caller.
        /// </summary>
        private sealed class SymbolMatcher
        {
            public ElementRecord filterContext;
            public int limit;
            public (FamilySymbol, int)[] symbolIndexPairs;
            public FamilySymbol[] symbolList;

            internal (FamilySymbol, int) FindSymbolIndex(FamilySymbol symbol)
            {
                // TryGetRecordValue reports whether a record exists, its index and a separate
                // matched flag.
                bool found = RecordHelpers.TryGetRecordValue(symbol, filterContext, out int index, out bool matched);
                // Without a record, state is a StateCodes value. With one, state is 1 or 0
                // depending on whether the index-below-limit test, as 0 or 1, equals a StateCodes
                // code.
                int state = !found
                    ? StateCodes.GetInt32(135632)
                    : ((index < limit ? 1 : 0) == StateCodes.GetInt32(135628) ? 1 : 0);
                // matched is 0 or 1, so only bit 0 of state matters. For example, state 2 with
                // matched true still gives 0 and the pair is rejected.
                if ((state & (matched ? 1 : 0)) == 0)
                {
                    (FamilySymbol, int) empty = default;
                    // Rejected symbols come back as a reset default pair, which HasSymbol is meant
                    // to screen out before indexes are compared.
                    FamilySymbolCountResetter.ResetToDefault(ref empty);
                    return empty;
                }
                return (symbol, index);
            }

            internal FamilySymbol FindMatchingSymbol((string, bool) nameFlag)
            {
                var matcher = new NameMatcher();
                matcher.nameFlag = nameFlag;
                // Keeps pairs whose symbol name equals nameFlag's text and whose IsMatchingName
                // result equals nameFlag's flag. The highest index wins, and FirstOrDefault gives
                // null when nothing qualifies. Equal indexes keep their input order because
                // OrderByDescending is stable.
                return symbolIndexPairs
                    .Where(matcher.MatchesName)
                    .Where(matcher.MatchesFlag)
                    .OrderByDescending(DelegateCache.Instance.GetSymbolIndex)
                    .Select(DelegateCache.Instance.GetSymbol)
                    .FirstOrDefault();
            }

            internal void ActivateAll()
            {
                SequenceHelpers.ForEach(symbolList, DelegateCache.Instance.ActivateSymbol);
            }
        }

        /// <summary>
        /// Holds the (text, flag) pair from DelegateCache.PairNameWithFlag so its two predicates
        /// can be passed to Where.
        /// </summary>
        private sealed class NameMatcher
        {
            public (string, bool) nameFlag;

            internal bool MatchesName((FamilySymbol, int) pair)
            {
                return TextUtilities.AreEqual(NameGetter.Invoke(pair.Item1), nameFlag.Item1);
            }

            internal bool MatchesFlag((FamilySymbol, int) pair)
            {
                // Passes only when the symbol name's IsMatchingName result equals the wanted flag,
                // whether that flag is true or false.
                return IsMatchingName(NameGetter.Invoke(pair.Item1)) == nameFlag.Item2;
            }
        }

        /// <summary>
        /// Underlying values run 0 to 3 in declaration order, and SplitAngle uses that ordinal as a
        /// multiplier, so reordering members changes its results.
        /// </summary>
        private enum Quadrant
        {
            First,
            Second,
            Third,
            Fourth
        }
    }
}
