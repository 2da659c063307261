/*
 * Works out whether a parameter entry can be pushed, and its rank, for a document context. It also
 * walks chains of connected wire segments and passes run messages up each segment's parent chain.
 * ParameterNameContext checks an entry against its Document, its ignore filters and a
 * connector-direction test. ElementWalker fills caller-supplied collections while it follows next
 * and parent links. PushOperation filters intersections by distance, builds parameter entries from
 * two name-keyed dictionaries, projects report lines and appends collected messages to segments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal sealed partial class ParameterPushCommand
    {
        private sealed partial class ParameterNameContext
        {
            /// <summary>
            /// Only when the entry's source is this context's Document and its parameter name is
            /// not ignored does the result come from the connector-direction test, with a stored
            /// tolerance. Every other path returns a stored flag.
            /// </summary>
            internal bool IsPushable(ParameterEntry entry)
            {
                if (ReferenceEquals(EntrySourceGetter.Invoke(entry), Document))
                {
                    if (!IsIgnored(ParameterGetter.Invoke(RegistryHolder2.Invoke(entry))))
                    {
                        return ConnectorFilters.IsConnectorInDirection(
                            ConnectorFilters.ForElement(
                                ConnectorFilters.ForDirection(
                                    ElementIdHelper.Invoke(ProtectedHolderEight.Invoke(Owner.ElementInfos, ParameterNameGetter.Invoke(ParameterGetter.Invoke(ParameterLookup.Invoke(CommandDocumentGetter.Apply(Owner.Command), entry.Name))))),
                                    LineDirectionGetter.Invoke(ElementGetter.Invoke(Document))),
                                ElementGetter.Invoke(Document)),
                            PositionConverter.Apply(EndpointReader.Apply(ref ScopeMode)),
                            StateCodes.GetDouble(131432));
                    }
                    return StateCodes.GetInt32(131440) != 0;
                }
                return StateCodes.GetInt32(131444) != 0;
            }

            /// <summary>
            /// Follows the same steps as IsPushable, but reads the entry's target and target
            /// parameter instead of its source.
            /// </summary>
            internal bool HasPushableValue(ParameterEntry entry)
            {
                if (ReferenceEquals(EntryTargetGetter.Invoke(entry), Document))
                {
                    if (!IsIgnored(TargetParameterGetter.Invoke(RegistryHolder2.Invoke(entry))))
                    {
                        return ConnectorFilters.IsConnectorInDirection(
                            ConnectorFilters.ForElement(
                                ConnectorFilters.ForDirection(
                                    ElementIdHelper.Invoke(ProtectedHolderEight.Invoke(Owner.ElementInfos, ParameterNameGetter.Invoke(TargetParameterGetter.Invoke(ParameterLookup.Invoke(CommandDocumentGetter.Apply(Owner.Command), entry.Name))))),
                                    LineDirectionGetter.Invoke(ElementGetter.Invoke(Document))),
                                ElementGetter.Invoke(Document)),
                            PositionConverter.Apply(EndpointReader.Apply(ref ScopeMode)),
                            StateCodes.GetDouble(131448));
                    }
                    return StateCodes.GetInt32(131456) != 0;
                }
                return StateCodes.GetInt32(131460) != 0;
            }

            /// <summary>
            /// Entries whose name is in Names keep their target's rank; all others get it negated,
            /// so a rank of 3 becomes -3.
            /// </summary>
            internal int GetParameterRank(ParameterEntry entry)
            {
                if (!Names.Contains(entry.Name))
                {
                    return -RankGetter.Invoke(EntryTargetGetter.Invoke(entry));
                }
                return RankGetter.Invoke(EntryTargetGetter.Invoke(entry));
            }

            /// <summary>
            /// A null Result means no filters are set, and a stored flag answers instead. Otherwise
            /// the name is looked up in the filter's names after they pass through NameComparer.
            /// </summary>
            internal bool IsIgnored(string name)
            {
                PushSource filters = Result;
                if (filters == null)
                {
                    return StateCodes.GetInt32(131464) != 0;
                }
                return TextUtilities.ContainsName(NameComparer.Invoke(FilterNamesGetter.Apply(filters)), name);
            }
        }

        /// <summary>
        /// Walk does not create collected, visited or pending, so the caller must assign all three
        /// first.
        /// </summary>
        private sealed class ElementWalker
        {
            public List<WireSegment> collected;

            public HashSet<WireSegment> visited;

            public Queue<WireSegment> pending;

            /// <summary>
            /// Each segment reached is recorded in both collected and visited. The walk moves to
            /// the next segment if it is not yet visited, otherwise to the parent if that is not
            /// visited, otherwise to WireSegmentDefaults.None. It runs until the segment is null.
            /// </summary>
            internal void Walk(WireSegment segment)
            {
                while (segment != null)
                {
                    collected.Add(segment);
                    visited.Add(segment);
                    CurveBase curve = RowCaster.TryCast(segment);
                    if (curve != null)
                    {
                        IEnumerable<CurveBase.Endpoint> endpoints = curve.Endpoints;
                        // Only endpoints that have a connection and pass IsUnvisited queue their
                        // segment in pending for the caller to process. Queuing does not add the
                        // segment to visited.
                        SequenceHelpers.ForEach(endpoints.Where(Callbacks.Instance.HasConnection).Where(IsUnvisited), MarkVisited);
                    }
                    if (visited.Contains(NextSegmentGetter.Invoke(segment)))
                    {
                        segment = visited.Contains(ParentSegmentGetter.Invoke(segment)) ? WireSegmentDefaults.None : ParentSegmentGetter.Invoke(segment);
                    }
                    else
                    {
                        segment = NextSegmentGetter.Invoke(segment);
                    }
                }
            }

            /// <summary>
            /// Visited membership becomes 1 or 0, and that value is compared with a stored code.
            /// </summary>
            internal bool IsUnvisited(CurveBase.Endpoint endpoint)
            {
                return (visited.Contains(EndpointSegmentGetter.Apply(ref endpoint)) ? 1 : 0) == StateCodes.GetInt32(131468);
            }

            internal void MarkVisited(CurveBase.Endpoint endpoint)
            {
                pending.Enqueue(EndpointSegmentGetter.Apply(ref endpoint));
            }
        }

        private sealed partial class PushOperation
        {
            public List<PushEntry> entries;

            public ParameterPushCommand command;

            public ReportWriter writer;

            public int processedCount;

            /// <summary>
            /// CreateElementInfo looks names up in this dictionary and in parametersByAlias.
            /// </summary>
            public Dictionary<string, CurveBase> parametersByName;

            public Dictionary<string, CurveBase> parametersByAlias;

            public UnitConverter units;

            public ParameterPushRunData[] RunData;

            public Func<ValueTuple<PushEntry, IntersectionResult, double>, bool> intersectionFilter;

            /// <summary>
            /// When the configured maximum distance is above a stored threshold, an item passes
            /// only if its distance (Item3) is strictly less than that maximum. For example, with a
            /// maximum of 5, a distance of 5 fails. At or below the threshold, a stored flag
            /// decides.
            /// </summary>
            internal bool IsWithinDistance(ValueTuple<PushEntry, IntersectionResult, double> item)
            {
                if (!(MaxDistanceGetter.Invoke(CommandSettingsGetter.Apply(command)) <= StateCodes.GetDouble(131504)))
                {
                    return item.Item3 < MaxDistanceGetter.Invoke(CommandSettingsGetter.Apply(command));
                }
                return StateCodes.GetInt32(131512) != 0;
            }

            internal void WriteEntry(ValueTuple<ElementKey, Line> pair)
            {
                writer.AddLine(pair.Item2, pair.Item1);
            }

            /// <summary>
            /// The entry combines the document's parameter for the name with the Summit lookups in
            /// the by-name and by-alias dictionaries.
            /// </summary>
            internal ParameterEntry CreateElementInfo(string name)
            {
                return new ParameterEntry(ParameterLookup.Invoke(CommandDocumentGetter.Apply(command), name), Summit.Invoke(parametersByName, name), Summit.Invoke(parametersByAlias, name));
            }

            /// <summary>
            /// The direction comes from the line. The origin is then moved along it by a stored
            /// factor times the curve length, and the moved origin is written back through the ref
            /// argument. The returned line runs from the moved origin to the point on the unbounded
            /// line found from projectedPoint shifted along the direction.
            /// </summary>
            internal Line ProjectOntoLine(Line line, CurveBase curve, ref XYZ origin, XYZ projectedPoint, out XYZ direction)
            {
                direction = LineDirectionProvider.Invoke(line);
                double length = curve.GetLength(CommandDocumentGetter.Apply(command), units);
                // When the length equals a stored value, a stored fallback is used before the
                // offset is scaled from it.
                length = length == StateCodes.GetDouble(131516) ? StateCodes.GetDouble(131524) : length;
                double offset = StateCodes.GetDouble(131532) * length;
                origin = PointFactory.Apply(origin, VectorFactory.Apply(offset, direction));
                Line unbound = UnboundLineFactory.Apply(origin, direction);
                XYZ end = LinePointEvaluator.Invoke(unbound, ParameterNormalizer.Invoke(TupleFactory.Invoke(unbound, PointOffset.Apply(projectedPoint, VectorFactory.Apply(StateCodes.GetDouble(131540), direction))), StateCodes.GetInt32(131548) != 0));
                return LineFactory.Apply(origin, end);
            }

            /// <summary>
            /// A stored number of leading sources is skipped. The sinks of each remaining source
            /// are filled as the loop climbs the parent chain from the source.
            /// </summary>
            internal void PushParameters(IEnumerable<PushSource> sources, CurveBase curve)
            {
                foreach (PushSource source in sources.Skip(StateCodes.GetInt32(131552)))
                {
                    MessageSinks sinks = new MessageSinks();
                    WireSegment segment = ParentSegmentGetter.Invoke(source);
                    sinks.Warnings = InstanceHolderTwo9.Invoke(source);
                    sinks.Errors = SingletonHolderE2.Invoke(source);
                    // The climb stops at a null segment, at the given curve (which is not
                    // updated), or once either sink is empty.
                    for (; segment != null && !ReferenceEquals(segment, curve) && (sinks.Warnings.Any() && sinks.Errors.Any()); segment = ParentSegmentGetter.Invoke(segment))
                    {
                        ParameterMatchFilter filter = new ParameterMatchFilter();
                        filter.Segment = ObjectCaster2.Cast(segment);
                        if (filter.Segment != null)
                        {
                            // Run categories from RunData entries that match the segment's source
                            // value go to errors, and run summaries that match its target value go
                            // to warnings.
                            SequenceHelpers.ForEach(RunData.Where(filter.MatchesSourceValue).Select(Callbacks.Instance.GetRunCategory), sinks.AddError);
                            SequenceHelpers.ForEach(RunData.Where(filter.MatchesTargetValue).Select(Callbacks.Instance.GetRunSummary), sinks.AddWarning);
                        }
                        // The sinks are appended even when the cast fails. Because they carry over
                        // between levels, each ancestor also gets the messages gathered below it.
                        SegmentDataGetter.Invoke(segment).AddRange(sinks.Warnings);
                        SegmentDataGetter.Invoke(segment).AddRange(sinks.Errors);
                    }
                }
            }
        }
    }
}
