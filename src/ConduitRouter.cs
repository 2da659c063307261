/*
 * Checks and pairs a start list and an end list of Revit connectors. It checks both lists against
 * the start and end connectors of a set of endpoints, and greedily pairs each start connector with
 * its nearest remaining end connector. It also splits both sides into groups that must line up,
 * groups connectors by owner key, and compares stored connector collections by index. Several
 * results are flags read from StateCodes.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
#endregion
namespace alleBex
{
    internal sealed partial class ConduitRouter : ExternalCommandBase
    {
        private sealed partial class ConnectorGeometry
        {
            private static bool ValidateConnectorSets(IReadOnlyList<ConnectorEndpoint> endpoints, IReadOnlyList<Connector> connectors, IReadOnlyList<Connector> otherConnectors)
            {
                // Each endpoint is zipped with the endpoint at the same position and kept only if
                // IsCandidatePair accepts it; any conflicting pair ends the check early.
                IEnumerable<(ConnectorEndpoint, ConnectorEndpoint)> pairs = endpoints.Zip(endpoints, (ConnectorEndpoint first, ConnectorEndpoint second) => (first, second)).Where<(ConnectorEndpoint, ConnectorEndpoint)>(DelegateCache.Instance.IsCandidatePair);
                Func<(ConnectorEndpoint, ConnectorEndpoint), bool> conflictCheck = DelegateCache.Instance.IsConflictingPair;
                if (pairs.Any(conflictCheck))
                {
                    return StateCodes.GetConstant(134108) != 0;
                }
                // Every item in connectors must be among the endpoints' start connectors, and a
                // set gives fast lookups. An empty connectors list passes, since All is true on no
                // items.
                HashSet<Connector> startSet = Sequences.ToSet<Connector>(endpoints.SelectMany<ConnectorEndpoint, Connector>(DelegateCache.Instance.StartConnectorsOf));
                if (!connectors.All(new Func<Connector, bool>(startSet.Contains)))
                {
                    return StateCodes.GetConstant(134112) != 0;
                }
                HashSet<Connector> endSet = Sequences.ToSet<Connector>(endpoints.SelectMany<ConnectorEndpoint, Connector>(DelegateCache.Instance.EndConnectorsOf));
                // The result is whether every item in otherConnectors is among the endpoints' end
                // connectors.
                return otherConnectors.All(new Func<Connector, bool>(endSet.Contains));
            }
            private bool MatchClosestConnectors(List<Connector> connectors, List<Connector> otherConnectors)
            {
                // Pairing is skipped only when neither side needs matching.
                if (!NeedsMatching(connectors) && !NeedsMatching(otherConnectors))
                {
                    return StateCodes.GetConstant(134348) != 0;
                }
                // Pairing is greedy: with A,B against X,Y and distances A-X 1, A-Y 5, B-X 2, B-Y
                // 3, the first pass picks A-X and the second B-Y, though B-X is closer. The loop
                // ends only when connectors is empty, so each pass must shrink it, and
                // otherConnectors must still hold an item or First throws.
                while (connectors.Any())
                {
                    (Connector, Connector, double) closest = SequenceHelpers.CrossJoin<Connector, Connector, (Connector, Connector, double)>(connectors, otherConnectors, DelegateCache.Instance.ConnectorPairDistance).OrderBy<(Connector, Connector, double), double>(((Connector, Connector, double) pair) => pair.Item3).First<(Connector, Connector, double)>();
                    bool removedFirst = ProtectedInstanceHolderB.Remove(connectors, closest.Item1);
                    bool removedSecond = ProtectedInstanceHolderB.Remove(otherConnectors, closest.Item2);
                    // The chosen pair is added to the collection this instance holds.
                    ProtectedOtherTag.Add(SentinelGamma.Get(this), (closest.Item1, closest.Item2));
                }
                return StateCodes.GetConstant(134352) != 0;
            }
            private bool TryGroupConnectors(IReadOnlyList<Connector> connectors, IReadOnlyList<Connector> otherConnectors, out Connector[][] startGroups, out Connector[][] endGroups, bool useOffset = false)
            {
                // The out parameters are set first, so every return, the catch included, leaves
                // them assigned.
                startGroups = null;
                endGroups = null;
                double? tolerance = default;
                try
                {
                    if (!this.UseTolerance)
                    {
                        double distance = DistanceCalculator.Distance(this.Origin, StateHolder152.Get());
                        double expected = StateCodes.GetDouble(134356);
                        NullableDoubleResetter.ResetNullableDouble(ref tolerance);
                        // When no tolerance mode is set and Origin lies at the stored distance
                        // from the value in StateHolder152, both sides are grouped around the
                        // origin and the method returns at once.
                        if (DoubleTolerance.IsAlmostEqual(distance, expected, tolerance))
                        {
                            startGroups = GroupAroundOrigin(connectors);
                            endGroups = GroupAroundOrigin(otherConnectors);
                            return StateCodes.GetConstant(134364) != 0;
                        }
                    }
                    // When the connector count equals a stored constant, each side's whole list
                    // goes into one slot of a new jagged array instead of being grouped.
                    if (EmptyTag.Count(connectors) == StateCodes.GetConstant(134368))
                    {
                        Connector[][] starts = ConnectorJaggedArrayFactory.Create(StateCodes.GetConstant(134372));
                        starts[StateCodes.GetConstant(134376)] = connectors.ToArray<Connector>();
                        startGroups = starts;
                        Connector[][] ends = ConnectorJaggedArrayFactory.Create(StateCodes.GetConstant(134380));
                        ends[StateCodes.GetConstant(134384)] = otherConnectors.ToArray<Connector>();
                        endGroups = ends;
                    }
                    else
                    {
                        startGroups = GroupConnectors(connectors, useOffset);
                        endGroups = GroupConnectors(otherConnectors, useOffset);
                    }
                }
                catch
                {
                    // Any exception while grouping returns a stored flag, and the out arrays may
                    // then be partly set.
                    return StateCodes.GetConstant(134388) != 0;
                }
                // Groups are compared position by position only when both sides have the same
                // number of groups.
                if (startGroups.Length == endGroups.Length)
                {
                    return startGroups.Zip<Connector[], Connector[], bool>(endGroups, DelegateCache.Instance.GroupsMatch).All((bool flag) => flag);
                }
                return StateCodes.GetConstant(134392) != 0;
            }
            internal static Dictionary<PushValue, List<Connector>> GroupConnectorsByOwner(Connector[] connectorArray)
            {
                Connector[] connectors = connectorArray;
                Func<Connector, PushValue> keySelector = DelegateCache.Instance.OwnerKeyOf;
                // Each key maps to its connectors in array order, and an empty array gives an
                // empty dictionary.
                return connectors.GroupBy(keySelector).ToDictionary(group => group.Key, group => group.ToList());
            }
            private bool CheckConnectionFlags(IList<int> indices)
            {
                // Each EntryList collection is paired with the EntryStore entry at the matching
                // index. Zip stops at the shorter sequence, so extras are ignored, and no pairs at
                // all yields true.
                IEnumerable<bool> matches = EntryList.Get(this).Zip<ConnectorCollection, ConnectorCollection, bool>(indices.Select<int, ConnectorCollection>(GetEntryAt), DelegateCache.Instance.CollectionsMatch);
                Func<bool, bool> flagCheck = DelegateCache.Instance.IsSet;
                return matches.All(flagCheck);
            }
            private ConnectorCollection GetEntryAt(int index)
            {
                return EntryStore.Get(this)[index];
            }
        }
    }
}
