/*
 * Nested helpers of ParameterPushCommand that work on wire and conduit runs while parameters are
 * pushed. ConnectorPairContext holds a pair of connectors and points, and chains each added
 * WireSegment onto the collector's current parent element. LevelFilterContext supplies element and
 * run-data predicates that check the target level and normalized parameter values against name
 * sets. PushState carries one push's level, run data, entries and pending runs, and moves finished
 * runs into the error chains. ParameterNameContext carries the graph, scope and name set that
 * GetParameterNames hands to its query callbacks.
 */
#region Namespaces
using Autodesk.Revit.DB;
using alleBex.Electrical.Revit.ParameterPush;
using alleBex.Electrical.Revit.PathwayRouting;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;
#endregion
namespace alleBex
{
    internal sealed partial class ParameterPushCommand : CommandBase2
    {
        private sealed partial class ConnectorPairContext
        {
            /// <summary>
            /// Swaps the first and end points and connectors, then rebuilds ConnectorLine as a new
            /// bound line from two of its own endpoints, picked by indices read from StateCodes.
            /// </summary>
            internal void ReverseConnections()
            {
                // The old values are kept in locals before either property is overwritten, so the
                // swap does not lose the first value.
                XYZ firstPoint = FirstPoint;
                XYZ endPoint = EndPoint;
                FirstPoint = endPoint;
                EndPoint = firstPoint;
                Connector firstConnector = FirstConnector2;
                Connector endConnector = EndConnector;
                FirstConnector2 = endConnector;
                EndConnector = firstConnector;
                ConnectorLine = LineFactory.CreateBound(EndpointMath.GetEndPoint(ConnectorLine, StateCodes.GetInt32(131372)), EndpointMath.GetEndPoint(ConnectorLine, StateCodes.GetInt32(131376)));
            }

            /// <summary>
            /// When both the parent and the segment convert to a PushEntry, the segment is merged
            /// into the parent and the method returns early, leaving the parent, results, holder
            /// and queue unchanged. Otherwise the segment is linked to any existing parent, becomes
            /// the new parent, is recorded and is queued under ConnectedElement's id.
            /// </summary>
            internal void AddRun(WireSegment segment, [Optional] [DefaultParameterValue(false)] bool skipLink, ref ConduitRunHolder holder)
            {
                PushEntry parentEntry = WireRecordConverter.TryCastToWireRecord(Collector.ParentElement);
                if (parentEntry != null)
                {
                    PushEntry segmentEntry = WireRecordConverter.TryCastToWireRecord(segment);
                    if (segmentEntry != null)
                    {
                        parentEntry.Merge(segmentEntry);
                        return;
                    }
                }
                // With no parent yet, as for the first segment, nothing is linked and the segment
                // only becomes the parent.
                if (Collector.ParentElement != null)
                {
                    // A set holder.Flag attaches the segment as a branch of the parent. Otherwise
                    // it goes through LinkRegistry.
                    if (holder.Flag)
                    {
                        ReferenceCaster2.CastExplicit(Collector.ParentElement).AttachBranch(segment, StateCodes.GetInt32(131380) != 0);
                    }
                    else
                    {
                        LinkRegistry.Link(Collector.ParentElement, segment);
                    }
                    // skipLink suppresses only the back-registration from segment to parent, not
                    // the forward link.
                    if (!skipLink)
                    {
                        NodeRegistry.Register(segment, Collector.ParentElement);
                    }
                }
                // The parent is replaced only after linking, so the link above still uses the
                // previous parent.
                Collector.ParentElement = segment;
                ResultCollector.Add(Collector.Results, segment);
                // holder is passed by ref, so the flag reset here after every non-merged add is
                // what the caller's next AddRun call sees.
                holder.Flag = StateCodes.GetInt32(131384) != 0;
                RequestQueue.Enqueue(Collector.ElementsById, ElementIdAccessor.GetId(ConnectedElement), segment);
            }

            /// <summary>
            /// For any connector other than FirstConnector, this checks the connector's orientation
            /// point against FirstConnector's transformed one, using a numeric argument from
            /// StateCodes. FirstConnector itself gets a fixed result from StateCodes.
            /// </summary>
            internal bool IsNotReferenceConnector(Connector connector)
            {
                if (connector != FirstConnector)
                {
                    return ConnectorFilters.IsConnectorInDirection(ConnectorPointGetter.From(ConnectorOrientation.From(connector)), VectorTransform.Apply(ConnectorPointGetter.From(ConnectorOrientation.From(FirstConnector))), StateCodes.GetNumber(131388));
                }
                return StateCodes.GetInt32(131396) != 0;
            }

            internal bool IsReferenceConnector(Connector connector)
            {
                // The identity test is turned into 0 or 1 and compared with a StateCodes value, so
                // that value decides which sense of the match is returned.
                return (connector == FirstConnector ? 1 : 0) == StateCodes.GetInt32(131400);
            }

            internal bool MatchesOtherConnector(Connector connector)
            {
                if (connector != FirstConnector)
                {
                    // Same pattern as IsReferenceConnector, but against OtherConnector.
                    // FirstConnector is handled first and gets its own fixed result.
                    return (connector == OtherConnector ? 1 : 0) == StateCodes.GetInt32(131404);
                }
                return StateCodes.GetInt32(131408) != 0;
            }
        }

        private sealed class LevelFilterContext
        {
            public Level TargetLevel;
            public HashSet<string> ParameterNames;
            public ParameterPushCommand Command;

            /// <summary>
            /// Compares the element's resolved level with TargetLevel.
            /// </summary>
            internal bool MatchesLevel(Element element)
            {
                return ConnectorFilters.IsOnLevel(ConnectorFilters.GetElementLevel(element), TargetLevel);
            }

            /// <summary>
            /// Reads the command's configured string parameter. A missing value maps to
            /// MessageIcons.DefaultKey, so elements without the parameter can still match if that
            /// key is in ParameterNames. Present values are folded and then normalized before the
            /// lookup.
            /// </summary>
            internal bool HasParameterName(Element element)
            {
                HashSet<string> names = ParameterNames;
                string value = ConnectorFilters.GetParameterValue<string>(element, ParameterDefinitionGetter.Get(CommandParameterSource.Get(Command)), (string)null, (ParameterScope)StateCodes.GetInt32(131412));
                string key;
                if (value == null)
                {
                    key = MessageIcons.DefaultKey;
                }
                else
                {
                    key = StringNormalizer.Normalize(StringFolder.Fold(value));
                }
                return SetLookup.Contains(names, key);
            }

            /// <summary>
            /// Builds an ElementInfo from the element's location point, the normalized parameter
            /// value and the element cast to a FamilyInstance. Unlike HasParameterName, a missing
            /// value stays null here.
            /// </summary>
            internal ElementInfo CreateElementInfo(Element element)
            {
                XYZ point = LocationPointGetter.GetPoint(LocationPointCasts.CastToLocationPoint(ElementLocationGetter.GetLocation(element)));
                string value = ConnectorFilters.GetParameterValue<string>(element, ParameterDefinitionGetter.Get(CommandParameterSource.Get(Command)), (string)null, (ParameterScope)StateCodes.GetInt32(131416));
                string id;
                if (value == null)
                {
                    id = null;
                }
                else
                {
                    id = StringNormalizer.Normalize(StringFolder.Fold(value));
                }
                return new ElementInfo(point, id, FamilyInstanceCasts.CastToFamilyInstance(element));
            }

            /// <summary>
            /// The run data passes only when both its source and its target parameter names, after
            /// folding and normalizing, are in the command's name set. If the source is absent, the
            /// result is a fixed StateCodes value.
            /// </summary>
            internal bool ShouldPush(ParameterPushRunData runData)
            {
                if (SetLookup.Contains(CommandNameSet.Get(Command), StringNormalizer.Normalize(StringFolder.FoldValue(ParameterGetter.GetSourceParameter(runData)))))
                {
                    return SetLookup.Contains(CommandNameSet.Get(Command), StringNormalizer.Normalize(StringFolder.FoldValue(TargetParameterGetter.GetTargetParameter(runData))));
                }
                return StateCodes.GetInt32(131420) != 0;
            }

            internal bool HasRunData(ParameterPushRunData runData)
            {
                return (Command.IsConfigured(runData) ? 1 : 0) == StateCodes.GetInt32(131424);
            }
        }

        private sealed class PushState
        {
            public bool IsEnabled;
            public ParameterPushCommand Command;
            public Level TargetLevel;
            public ParameterPushRunData[] RunData;
            public ParameterEntry[] Entries;
            public Dictionary<string, ElementInfo> ElementInfos;
            public List<WireSegment> Runs;
            public List<CurveChain2> Errors;
            public HashSet<WireSegment> SeenRuns;

            /// <summary>
            /// IsEnabled is set and the configuration from the active document is assigned to
            /// Command before FilterRunData runs on the stored level and run data.
            /// </summary>
            internal ParameterPushRunData[] GetRunData()
            {
                IsEnabled = StateCodes.GetInt32(131428) != 0;
                ConfigurationAssigner.Assign(Command, JsonDeserializer.Deserialize<PlaceConduitRunsConfigurationData>(ActiveDocumentContext.ActiveDocument));
                return Command.FilterRunData(TargetLevel, RunData);
            }

            internal bool ContainsElement(ElementInfo element)
            {
                return SetLookup.Contains(CommandNameSet.Get(Command), NameComparer.GetName(element));
            }

            /// <summary>
            /// ScopeMode is passed by ref, so the factory may update the context's copy that the
            /// query callbacks later read.
            /// </summary>
            internal string[] GetParameterNames(CurveBase graph, CurveBase.Endpoint scopeMode)
            {
                ParameterNameContext context = new ParameterNameContext();
                context.Owner = this;
                context.Document = graph;
                context.ScopeMode = scopeMode;
                context.Result = ObjectCastHelperSix.AsTypeSeven(ScopeFilterFactory.Create(ref context.ScopeMode));
                // Each Where is enumerated right away. Both filters run before context.Names is
                // assigned.
                ParameterEntry[] pushable = Entries.Where(context.IsPushable).ToArray();
                ParameterEntry[] withValues = Entries.Where(context.HasPushableValue).ToArray();
                context.Names = Sequences.ToHashSet<string>(pushable.Select(Callbacks.Instance.GetEntryName));
                HashSet<string> labels = Sequences.ToHashSet<string>(withValues.Select(Callbacks.Instance.GetEntryLabel));
                // Pushable entries plus the identities of entries with values are ranked through
                // the context and then ordered by code. Names is already set when this query is
                // enumerated at ToArray.
                string[] names = pushable.Concat(withValues.Select(Callbacks.Instance.GetEntryIdentity))
                    .OrderBy(context.GetParameterRank)
                    .ThenBy(Callbacks.Instance.GetEntryCode)
                    .Select(Callbacks.Instance.GetEntryDisplay)
                    .ToArray();
                // The list is reported when no labels were found or when any entry was pushable.
                if (Sequences.IsNullOrEmpty<string>(labels) || context.Names.Any())
                {
                    NameListReporter.Report(names);
                }
                return names;
            }

            /// <summary>
            /// With no pending runs this does nothing. Otherwise the pending runs form one
            /// CurveChain2 in Errors and are marked as seen before Runs is cleared for the next
            /// batch.
            /// </summary>
            internal void AddRuns()
            {
                if (Sequences.IsNullOrEmpty<WireSegment>(Runs))
                {
                    return;
                }
                HolderGolf.Append(Errors, new CurveChain2(ListCopier.Copy(Runs)));
                Sequences.AddRange<WireSegment>(SeenRuns, Runs);
                CursorHolder.Clear(Runs);
            }
        }

        private sealed partial class ParameterNameContext
        {
            public CurveBase Document;
            public CurveBase.Endpoint ScopeMode;
            /// <summary>
            /// Built from the pushable entries' names inside GetParameterNames, before the ranking
            /// callback runs.
            /// </summary>
            public HashSet<string> Names;
            public PushSource Result;
            public PushState Owner;
        }
    }
}
