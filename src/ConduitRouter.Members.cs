using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    internal sealed partial class ConduitRouter
    {
        /// <summary>
        /// Asks for the connectors the runs start from, then for the connectors they end at (one
        /// picked point on each element), matches them in groups and places an elbow between each
        /// matched pair.
        /// </summary>
        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uiDocument = commandData.Application.ActiveUIDocument;
            Document document = uiDocument.Document;
            List<Connector> connectors;
            List<Connector> otherConnectors;
            try
            {
                connectors = PickConnectors(uiDocument);
                otherConnectors = PickConnectors(uiDocument);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return Result.Cancelled;
            }
            if (!connectors.Any() || !otherConnectors.Any())
            {
                return Result.Failed;
            }
            var geometry = new ConnectorGeometry(ConnectorOrigin.Invoke(connectors.First()));
            if (!geometry.TryMatchConnectors(connectors, otherConnectors))
            {
                return Result.Failed;
            }
            ConnectorFilters.RunInTransaction(document, TransactionName, () =>
                FindConnectedInstance(geometry.MatchedPairs.Select(pair => pair.Item1).ToArray(), geometry.MatchedPairs.Select(pair => pair.Item2).ToArray()));
            return Result.Succeeded;
        }

        private static List<Connector> PickConnectors(UIDocument uiDocument)
        {
            return uiDocument.Selection.PickObjects(ObjectType.PointOnElement)
                .Select(reference => GetPickedConnector(uiDocument, uiDocument.Document.GetElement(reference), reference))
                .Where(connector => connector != null)
                .ToList();
        }

        /// <summary>
        /// Places one elbow between the connectors at the same index of the two arrays and returns
        /// the elbows; supportFromFirst and allowReverse are ignored. The first commit holds no code
        /// that runs the route builder (RouteBuilderState, ConduitBuilderState, ConduitRouteState,
        /// SegmentFilterState and SymbolMatcher in ConduitRouter.RouteBuilder.cs), which nothing calls.
        /// </summary>
        internal static FamilyInstance[] FindConnectedInstance(Connector[] connectors1, Connector[] connectors2, bool supportFromFirst = false,
            bool allowReverse = false)
        {
            return connectors1.Zip(connectors2, (first, second) => FittingFactory.Invoke(SingletonHolder0802.Invoke(ConnectorOwner.Call(first).Document), first, second)).ToArray();
        }

        private sealed partial class ConnectorGeometry
        {
            internal ConnectorGeometry(XYZ origin)
            {
                Origin = origin;
            }

            /// <summary>
            /// The point the groups are laid around.
            /// </summary>
            internal XYZ Origin;

            /// <summary>
            /// Groups by owner even where the origin would group around itself.
            /// </summary>
            internal bool UseTolerance;

            /// <summary>
            /// The start and end connectors matched so far.
            /// </summary>
            internal readonly List<(Connector, Connector)> MatchedPairs = new List<(Connector, Connector)>();

            /// <summary>
            /// The start connectors of each group.
            /// </summary>
            internal readonly List<ConnectorCollection> StartEntries = new List<ConnectorCollection>();

            /// <summary>
            /// The end connectors of each group.
            /// </summary>
            internal readonly List<ConnectorCollection> EndEntries = new List<ConnectorCollection>();

            /// <summary>
            /// Groups the connectors, checks that the groups hold every connector and matches the
            /// closest connectors of each group; the matches are in <see cref="MatchedPairs"/>, and
            /// true tells that there are any.
            /// </summary>
            internal bool TryMatchConnectors(List<Connector> connectors, List<Connector> otherConnectors)
            {
                if (!TryGroupConnectors(connectors, otherConnectors, out Connector[][] startGroups, out Connector[][] endGroups))
                {
                    return false;
                }
                ConnectorEndpoint[] endpoints = startGroups.Zip(endGroups, (starts, ends) => new ConnectorEndpoint(starts, ends)).ToArray();
                if (!ValidateConnectorSets(endpoints, connectors, otherConnectors))
                {
                    return false;
                }
                StartEntries.AddRange(startGroups.Select(group => new ConnectorCollection(group)));
                EndEntries.AddRange(endGroups.Select(group => new ConnectorCollection(group)));
                foreach (ConnectorEndpoint endpoint in endpoints)
                {
                    MatchClosestConnectors(endpoint.StartConnectors.ToList(), endpoint.EndConnectors.ToList());
                }
                return MatchedPairs.Any();
            }

            private static bool NeedsMatching(List<Connector> connectors)
            {
                return connectors.Any();
            }

            /// <summary>
            /// One group a connector, nearest to the origin first.
            /// </summary>
            private Connector[][] GroupAroundOrigin(IReadOnlyList<Connector> connectors)
            {
                return connectors.OrderBy(connector => ConnectorOrigin.Invoke(connector).DistanceTo(Origin)).Select(connector => new[] { connector }).ToArray();
            }

            /// <summary>
            /// One group an owner; with useOffset the groups nearest to the origin come first.
            /// </summary>
            private Connector[][] GroupConnectors(IReadOnlyList<Connector> connectors, bool useOffset)
            {
                IEnumerable<Connector[]> groups = GroupConnectorsByOwner(connectors.ToArray()).Values.Select(group => group.ToArray());
                if (useOffset)
                {
                    groups = groups.OrderBy(group => ConnectorOrigin.Invoke(group[0]).DistanceTo(Origin));
                }
                return groups.ToArray();
            }

            /// <summary>
            /// The direction of the connector's owner: its line, or the connector's own direction.
            /// </summary>
            internal static XYZ GetOwnerAxis(Connector connector)
            {
                return ConnectorOwner.Call(connector).Location is LocationCurve location && location.Curve is Line line
                    ? line.Direction
                    : connector.CoordinateSystem.BasisZ;
            }

            internal sealed partial class DelegateCache
            {
                public static readonly DelegateCache Instance = new DelegateCache();

                public static Func<(Connector, Connector), (Connector, Connector)> PairCopyCache;

                public static Func<(Line, Line), bool> LinePairFilter;

                public static Func<(Line, Line), bool> LinePairCheck;

                internal bool IsCandidatePair((ConnectorEndpoint, ConnectorEndpoint) pair)
                {
                    return !ReferenceEquals(pair.Item1, pair.Item2);
                }

                /// <summary>
                /// Two endpoints conflict when they start from a common connector.
                /// </summary>
                internal bool IsConflictingPair((ConnectorEndpoint, ConnectorEndpoint) pair)
                {
                    return pair.Item1.StartConnectors.Intersect(pair.Item2.StartConnectors).Any();
                }

                internal IEnumerable<Connector> StartConnectorsOf(ConnectorEndpoint endpoint)
                {
                    return endpoint.StartConnectors;
                }

                internal IEnumerable<Connector> EndConnectorsOf(ConnectorEndpoint endpoint)
                {
                    return endpoint.EndConnectors;
                }

                internal bool GroupsMatch(Connector[] first, Connector[] second)
                {
                    return first.Length == second.Length;
                }

                internal PushValue OwnerKeyOf(Connector connector)
                {
                    return (PushValue)ConnectorOwner.Call(connector).Id.IntegerValue;
                }

                internal bool CollectionsMatch(ConnectorCollection first, ConnectorCollection second)
                {
                    return first.SequenceEqual(second);
                }

                internal bool IsSet(bool value)
                {
                    return value;
                }

                internal bool FilterLinePair((Line, Line) pair)
                {
                    return !ReferenceEquals(pair.Item1, pair.Item2);
                }

                internal bool CheckLinePair((Line, Line) pair)
                {
                    IntersectionResultArray results = null;
                    return CurveIntersector.Invoke(pair.Item1, pair.Item2, ref results) == SetComparisonResult.Overlap;
                }
            }
        }
    }
}
