/*
 * Answers geometric and connectivity questions about ElectricalRun objects built from Revit
 * elements. CanConnect decides whether two runs may merge by checking, in order, their directions,
 * whether their ends touch, and then either a caller-supplied MergeCondition or the start and end
 * offset limits in Settings. GetElementGroups walks connector references to collect linked
 * elements, and GetConnectorLine fits one oriented line through a run's segment points. The
 * remaining lookups read per-element connector data through eTraverseGet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class ConnectorQueries
    {
        /// <summary>
        /// Projects an endpoint of line2 onto line1, then measures that foot point along bound
        /// lines from the endpoint to p1 and to p2. It returns both projection parameters as
        /// absolute values.
        /// </summary>
        private static (double, double) ProjectOntoLines(Line line1, Line line2, XYZ p1, XYZ p2)
        {
            var origin = line2.GetEndPoint(StateCodes.GetConstant(35148));
            var v1 = Line.CreateBound(origin, p1);
            var v2 = Line.CreateBound(origin, p2);

            var q = line1.Project(origin).XYZPoint;

            var a = Math.Abs(v1.Project(q).Parameter);
            var b = Math.Abs(v2.Project(q).Parameter);

            return (a, b);
        }

        /// <summary>
        /// The checks run in a fixed order. Non-parallel runs and runs whose ends do not touch exit
        /// early, with results taken from StateCodes constants, before any offset is computed.
        /// </summary>
        private bool CanConnect(ElectricalRun run1, ElectricalRun run2)
        {
            if (!ConnectorFilters.IsParallelOrAntiparallel(run1.Line.Direction, run2.Line.Direction, StateCodes.GetDouble(35152)))
                return StateCodes.GetConstant(35160) != 0;

            bool firstTouches = run1.Ends.Any(end => IsConnectedTo(end, run2));
            bool secondTouches = run2.Ends.Any(end => IsConnectedTo(end, run1));
            if (!firstTouches && !secondTouches)
                return StateCodes.GetConstant(35164) != 0;

            // When the settings row matches the held state, offsets are skipped. MergeCondition
            // alone decides, and a null condition yields a constant.
            if (RowEqualityHelper.AreScheduleRowsEqual(Settings, OpaqueElementStateHolder.Value))
            {
                var condition = MergeCondition;
                if (condition == null)
                    return StateCodes.GetConstant(35168) != 0;

                return condition(run1, run2, StateCodes.GetConstant(35172) != 0);
            }

            // Offsets come only from the first end of each run.
            var offsets = ComputeOffsets(run1.Ends.First(), run2.Ends.First());
            // Tolerance is added before comparing, so an offset within Tolerance of the limit
            // counts as over it. If the start offset fits, the end check becomes 0 or 1 and is
            // compared with a constant.
            bool withinOffsets = offsets.Item1 + Tolerance <= Settings.MaxStartOffset
                ? (offsets.Item2 + Tolerance <= Settings.MaxEndOffset ? 0 : 1) == StateCodes.GetConstant(35176)
                : StateCodes.GetConstant(35180) != 0;

            // Without a MergeCondition, the default delegate simply returns withinOffsets.
            return (MergeCondition ?? ((first, second, allowed) => allowed))(run1, run2, withinOffsets);
        }

        /// <summary>
        /// If any of the first three endpoint containment tests holds, the result is a constant.
        /// Otherwise the fourth test decides.
        /// </summary>
        public static bool IsCollinearOverlap(Line line1, Line line2)
        {
            if (!ContainsPoint(line1, line2.GetEndPoint(StateCodes.GetConstant(35184))) &&
                !ContainsPoint(line1, line2.GetEndPoint(StateCodes.GetConstant(35188))) &&
                !ContainsPoint(line2, line1.GetEndPoint(StateCodes.GetConstant(35192))))
            {
                return ContainsPoint(line2, line1.GetEndPoint(StateCodes.GetConstant(35196)));
            }

            return StateCodes.GetConstant(35200) != 0;
        }

        public static bool ContainsPoint(Line line, XYZ pointOnLine)
        {
            return ConnectorFilters.IsPointOnLine(line, pointOnLine, Tolerance);
        }

        /// <summary>
        /// Runs a depth-first walk from element and yields one array holding every element
        /// reachable through connector references, the start element included.
        /// </summary>
        private IEnumerable<Element[]> GetElementGroups(Element element)
        {
            var visitedElements = new HashSet<int>();
            var connectedElements = new HashSet<Element>();

            void TraverseElements(Element currentElement)
            {
                // The id is marked before recursing, so cycles between connectors end instead of
                // looping.
                visitedElements.Add(currentElement.Id.IntegerValue);
                connectedElements.Add(currentElement);

                var connectors = currentElement.eGetConnectorSet();
                foreach (var connector in connectors)
                {
                    foreach (Connector refl in connector.AllRefs)
                    {
                        var connectedElement = refl.Owner;
                        // References owned by the current element are skipped.
                        if (currentElement.Id.IntegerValue != connectedElement.Id.IntegerValue &&
                            !visitedElements.Contains(connectedElement.Id.IntegerValue))
                        {
                            TraverseElements(connectedElement);
                        }
                    }
                }
            }

            TraverseElements(element);
            yield return connectedElements.ToArray();
        }

        /// <summary>
        /// Passes the predicate to alleBexWhere and returns the same instance so calls can be
        /// chained.
        /// </summary>
        public ConnectorQueries WhereGroups(Func<Element[], Element, bool> predicate)
        {
            this.alleBexWhere(predicate);
            return this;
        }

        private Line GetConnectorLine(IEnumerable<ConnectorEnd> ends)
        {
            var endsArray = ends.ToArray();

            var points = endsArray.Select(end => end.Segment).SelectMany(segment => segment.Points).ToArray();
            var first = endsArray.First();
            Line line = first.Segment.Line;
            var pair = this.eTraverseGet<ConnectorPair>(first.Element, connectors => connectors.Pair, null);

            // A direction that is antiparallel to Forward gets reversed. For example, a segment
            // running (-1,0,0) against a Forward of (1,0,0) becomes (1,0,0).
            if (ConnectorFilters.IsParallelOrAntiparallel(pair.Forward, line.Direction, StateCodes.GetDouble(35208)) &&
                !ConnectorFilters.IsParallelWithinTolerance(pair.Forward, line.Direction, StateCodes.GetDouble(35216)))
            {
                line = (Line)line.CreateReversed();
            }

            // A direction that is parallel to Backward is also reversed, so the line points away
            // from Backward.
            if (ConnectorFilters.IsParallelOrAntiparallel(pair.Backward, line.Direction, StateCodes.GetDouble(35224)) &&
                ConnectorFilters.IsParallelWithinTolerance(pair.Backward, line.Direction, StateCodes.GetDouble(35232)))
            {
                line = (Line)line.CreateReversed();
            }

            var direction = line.Direction;
            // The fitted origin uses the points of every end's segment, not only the first one.
            var origin = ConnectorFilters.FitLineThroughPoints(points, direction);
            var sourceLine = Line.CreateBound(origin, origin + direction);

            // Measured from origin along direction, as GetSubLine reads them on the unbound copy
            // of sourceLine; Project would clamp them to the unit-long bound line.
            var (min, max) = Sequences.MinMax(points.Select(point => (point - origin).DotProduct(direction)));
            // For example, points at distances 2, 5 and 7 from origin give a line spanning 2 to 7.
            return ConnectorFilters.GetSubLine(sourceLine, min, max);
        }

        public BranchNode GetEndpoints(Element element)
        {
            return this.eTraverseGet<BranchNode>(element, connectors => connectors.Endpoints, null);
        }

        public ElectricalRun GetOwner(Element element)
        {
            return this.eTraverseGet<ElectricalRun>(element, connectors => connectors.Run, null);
        }

        public (Element, Element) GetConnectedElements(ElectricalRun run)
        {
            var (connector1, connector2) = GetEndConnectors(run);
            return (connector1.eElementManager(), connector2.eElementManager());
        }

        /// <summary>
        /// Takes the forward connector of the first end's StartPair and the backward connector of
        /// the last end's EndPair.
        /// </summary>
        public (Connector, Connector) GetEndConnectors(ElectricalRun run)
        {
            var firstElement = run.Ends.First().Element;
            var first = this.eTraverseGet<ConnectorPair>(firstElement, connectors => connectors.StartPair, null);
            var second = this.eTraverseGet<ConnectorPair>(run.Ends.Last().Element, connectors => connectors.EndPair, null);
            return (first.ForwardConnector, second.BackwardConnector);
        }

        /// <summary>
        /// Returns null when the element has no StartPair. Otherwise it returns that pair's
        /// backward connector.
        /// </summary>
        public Connector FindFirstConnector(Element element)
        {
            var pair = this.eTraverseGet<ConnectorPair>(element, connectors => connectors.StartPair, null);
            if (pair == null)
                return null;

            return pair.BackwardConnector;
        }

        /// <summary>
        /// Returns null when the element has no EndPair. Otherwise it returns that pair's forward
        /// connector.
        /// </summary>
        public Connector FindLastConnector(Element element)
        {
            var pair = this.eTraverseGet<ConnectorPair>(element, connectors => connectors.EndPair, null);
            if (pair == null)
                return null;

            return pair.ForwardConnector;
        }

        private bool AllConnected()
        {
            // Returns true when there are no visited elements, because All holds on an empty
            // sequence.
            return this.eVisited().All(IsConnected);
        }
    }
}
