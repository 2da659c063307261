/*
 * Filters run-sheet runs for a level and holds the helpers that turn matched runs into push
 * results and Revit conduits. FilterRunData gives a LevelFilterContext a reference back to this
 * command, so its predicates can reach RunsById, ElementIds and Configuration.
 * ParameterPushContext carries the state for one push: it finds parameter entries for a curve,
 * checks graph paths, builds push results from a curve chain, resolves conduit type ids for runs
 * and pairs each result with its conduits. Callbacks is one shared set of projections and
 * predicates that is passed as method groups to LINQ and SequenceHelpers. BuildConduitGroups needs
 * ElementGroups, typeIds and defaultTypeId to be set first.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using alleBex.Electrical.Revit.ParameterPush;
using alleBex.Electrical.Revit.PathwayRouting;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed partial class ParameterPushCommand : CommandBase2
    {
        /// <summary>
        /// The runs of the run sheet by their id.
        /// </summary>
        internal IReadOnlyDictionary<string, ParameterPushRunData> RunsById { get; set; }

        /// <summary>
        /// The names, normalized, of the elements that the runs start and finish at.
        /// </summary>
        internal HashSet<string> ElementIds { get; set; }

        internal PlaceConduitRunsConfigurationData Configuration { get; set; }

        /// <summary>
        /// Whether the run is modelled already.
        /// </summary>
        internal bool IsConfigured(ParameterPushRunData runData)
        {
            // A run counts as modelled only when its modeled length is strictly greater than zero,
            // so a zero or negative length reads as not modelled.
            return runData.ModeledLength > 0;
        }

        /// <summary>
        /// The runs whose start and finish are elements of the level and that are to be placed.
        /// </summary>
        internal ParameterPushRunData[] FilterRunData(Level level, ParameterPushRunData[] runData)
        {
            // The context holds both the level and this command, so its predicates can use the
            // command's state as well as the level.
            LevelFilterContext context = new LevelFilterContext();
            context.TargetLevel = level;
            context.Command = this;
            // ShouldPush runs first, so HasRunData only sees runs that passed it; the result is a
            // new array, which is empty when no run passes both tests.
            return runData.Where(context.ShouldPush).Where(context.HasRunData).ToArray();
        }

        private sealed partial class Callbacks
        {
            /// <summary>
            /// Callbacks has no fields, so this single instance can be shared by every call.
            /// </summary>
            internal static readonly Callbacks Instance = new Callbacks();

            internal IEnumerable<ParameterPushResult> FlattenGroup(ParameterPushResult[] group)
            {
                // Returns the group array as it is, so SelectMany yields the results group by
                // group in their stored order.
                return group;
            }

            internal (ParameterPushResult, int) PairWithIndex(ParameterPushResult result, int index)
            {
                return (result, index);
            }

            internal (bool, (ParameterPushResult, FamilyInstance, int)) ResolveInstance((ParameterPushResult, int) item)
            {
                FamilyInstance instance = item.Item1.Element as FamilyInstance;
                // The flag is false when the element is null or not a FamilyInstance, and it tells
                // the caller whether to keep the item; the index is carried along unchanged.
                return (instance != null, (item.Item1, instance, item.Item2));
            }

            internal void ApplyInstance((ParameterPushResult, FamilyInstance, int) item)
            {
            }

            internal bool HasConnection(CurveBase.Endpoint endpoint)
            {
                // An endpoint counts as connected only when a segment is attached to it.
                return endpoint.Segment != null;
            }

            internal IEnumerable<string> BuildRowValues(ParameterPushRunData runData)
            {
                // Creates a row sized by a state code, then fills two slots with the folded source
                // and target parameter values; any other slots keep the values the factory gave
                // them.
                string[] values = StringArrayFactory.Create(StateCodes.GetValue(131040));
                values[StateCodes.GetValue(131044)] = StringFolder.Invoke(ParameterGetter.Invoke(runData));
                values[StateCodes.GetValue(131048)] = StringFolder.Invoke(TargetParameterGetter.Invoke(runData));
                return values;
            }

            internal string GetKeyText(ElementInfo element)
            {
                return NameComparer.Invoke(element);
            }

            internal string GetEntryValue(ParameterEntry entry)
            {
                return entry.Name;
            }

            internal string GetKeyName(ElementInfo element)
            {
                return NameComparer.Invoke(element);
            }

            internal bool HasPositiveCount(CurveBase curve)
            {
                // Compares the curve's count with a threshold read from StateCodes, not with a
                // literal.
                return curve.Count > StateCodes.GetValue(131052);
            }

            internal string GetEntryName(ParameterEntry entry)
            {
                return entry.Name;
            }

            internal string GetEntryLabel(ParameterEntry entry)
            {
                return entry.Name;
            }

            internal ParameterEntry GetEntryIdentity(ParameterEntry entry)
            {
                // Unlike the neighbouring accessors, this returns the entry produced by Update
                // instead of a name.
                return entry.Update();
            }

            internal string GetEntryCode(ParameterEntry entry)
            {
                return entry.Name;
            }

            internal string GetEntryDisplay(ParameterEntry entry)
            {
                return entry.Name;
            }

            internal CurveBase ToGroup(ParameterEntry entry)
            {
                return EntrySourceGetter.Invoke(entry);
            }

            internal CurveBase ToGroupKey(ParameterEntry entry)
            {
                return EntryTargetGetter.Invoke(entry);
            }

            internal int GetSortIndex(WireSegment segment)
            {
                return SegmentIdProvider.Invoke(segment);
            }

            internal (PushEntry, IntersectionResult, double) AppendLength((PushEntry, IntersectionResult) hit)
            {
                // Computes the intersection distance once and stores it in the tuple, so later
                // filtering and ordering can read it without computing it again.
                return (hit.Item1, hit.Item2, IntersectionDistanceGetter.Invoke(hit.Item2));
            }

            internal bool IsWithinLimit((PushEntry, IntersectionResult, double) hit)
            {
                // Turns the test "intersection parameter exceeds the line length of the entry's
                // element" into 1 or 0 and compares it with a state code, so which hits pass
                // depends on that code.
                return (!(IntersectionParameterGetter.Invoke(hit.Item2) <= LineLengthGetter.Invoke(ElementIdGetter.Invoke(hit.Item1))) ? 1 : 0) == StateCodes.GetValue(131056);
            }

            internal double GetDistance((PushEntry, IntersectionResult, double) hit)
            {
                // Reads the distance stored by AppendLength, for use as an ordering key.
                return hit.Item3;
            }

            internal ElementInfo GetFirstKey((ElementKey, Line) pair)
            {
                return ConnectorResolver.Invoke(pair.Item1);
            }

            internal double GetSecondValue((ElementKey, Line) pair)
            {
                // Uses the length of the pair's line as the value that goes with the key from
                // GetFirstKey.
                return LineLengthGetter.Invoke(pair.Item2);
            }

            internal string GetRunName(ParameterPushRunData runData)
            {
                // GetRunName, GetRunLabel, GetRunCategory and GetRunSummary all return the same
                // provider value for the run.
                return ParameterValueProvider.Invoke(runData);
            }

            internal string GetRunLabel(ParameterPushRunData runData)
            {
                return ParameterValueProvider.Invoke(runData);
            }

            internal string GetRunCategory(ParameterPushRunData runData)
            {
                return ParameterValueProvider.Invoke(runData);
            }

            internal string GetRunSummary(ParameterPushRunData runData)
            {
                return ParameterValueProvider.Invoke(runData);
            }
        }

        private sealed partial class ParameterPushContext
        {
            public UnitContext units;
            /// <summary>
            /// Parameter entries keyed by name; TryLookupEntry and GetTypeEntryKey both read from
            /// this dictionary.
            /// </summary>
            public IReadOnlyDictionary<string, ParameterEntry> entries;
            public SegmentGraph<IGraphSegment, GraphEdge> graph;
            public ParameterPushCommand command;
            public HashSet<string> excludedNames;
            public UnitContext displayUnits;
            public ConduitType[] conduitTypes;
            /// <summary>
            /// Filled by BuildConduitGroups with the same shape as ElementGroups: one array per
            /// group and one result-and-conduits pair per result.
            /// </summary>
            public (ParameterPushResult, Conduit[])[][] conduitGroups;
            public ParameterPushResult[][] ElementGroups;
            public Dictionary<string, ElementId> typeIds;
            public ElementId defaultTypeId;
            public HashSet<string> SkippedNames;
            public Document ActiveDocument;
            public ParameterPushData PushData;
            public Dictionary<string, ElementId> ParameterIds;
            public ElementId TargetId;
            public ParameterMap ParameterMap;
            public ParameterSettingGroups Settings;

            internal IEnumerable<ParameterEntry> LookupEntries(CurveBase curve)
            {
                List<string> names = InstanceHolderTwo9.Invoke(curve);
                // Keeps only the names that have an entry; names with no entry are dropped without
                // any error.
                return SequenceHelpers.Choose<string, ParameterEntry>(names, TryLookupEntry);
            }

            internal (bool, ParameterEntry) TryLookupEntry(string name)
            {
                ParameterEntry entry = default;
                // When the lookup fails, entry stays default and the false flag marks the pair to
                // be skipped.
                return (DictionaryLookup.Invoke(entries, name, ref entry), entry);
            }

            internal bool CanMatchEntry(ParameterEntry entry)
            {
                IEnumerable<GraphEdge> edges;
                // Searches the graph for a path from the entry's source curve to its target curve;
                // the found edges are discarded and only the success flag, as 1 or 0, is compared
                // with a state code.
                return (graph.TryFindPath(EntrySourceGetter.Invoke(entry), EntryTargetGetter.Invoke(entry), out edges) ? 1 : 0) == StateCodes.GetValue(131060);
            }

            internal ParameterPushResult[] GroupConduits(CurveChain2 chain)
            {
                // Builds the results with the command's segment map and excluded names, plus a
                // converter from the display units to the command's length unit and tolerance;
                // ToArray runs the sequence right away.
                return chain.BuildPushResults(
                    CommandSegmentMap.Get(command),
                    excludedNames,
                    new UnitConverter(
                        displayUnits,
                        LengthUnitGetter.Invoke(CommandSettingsGetter.Get(command)),
                        ToleranceGetter.Invoke(CommandSettingsGetter.Get(command)))).ToArray();
            }

            internal KeyValuePair<string, ElementId> BuildTypeEntry(ParameterPushRunData runData)
            {
                ConduitTypeFilter filter = new ConduitTypeFilter();
                filter.RunData = runData;
                string name = ParameterValueProvider.Invoke(filter.RunData);
                // An exact name match wins; only when no type matches by name is a family match
                // tried, and the first match of each kind is taken.
                ConduitType conduitType = conduitTypes.FirstOrDefault(filter.MatchesConduitName);
                if (conduitType == null)
                {
                    conduitType = conduitTypes.FirstOrDefault(filter.MatchesConduitFamily);
                }

                ElementId typeId;
                if (conduitType == null)
                {
                    // With no name or family match the pair carries a null id, so readers of
                    // typeIds must allow for null values.
                    typeId = null;
                }
                else
                {
                    typeId = ElementIdAccessor.Get(conduitType);
                }

                // The key is the run's provider value, the same string Callbacks.GetRunName
                // returns for that run.
                return new KeyValuePair<string, ElementId>(name, typeId);
            }

            internal string GetTypeEntryKey(KeyValuePair<string, ElementId> typeEntry)
            {
                // Looks up the entry under a key taken from the type entry, then formats it into
                // the text used as the key.
                return EntryKeyFormatter.Invoke(RegistryHolder2.Invoke(EntryDictionaryLookup.Invoke(entries, SingletonHolderFour5.Get(ref typeEntry))));
            }

            internal void BuildConduitGroups()
            {
                // CreateConduits is called for every result each time this runs; the ToArray calls
                // make this happen at once instead of deferring it.
                conduitGroups = ElementGroups
                    .Select<ParameterPushResult[], (ParameterPushResult, Conduit[])[]>(PairGroups)
                    .ToArray();
            }

            internal (ParameterPushResult, Conduit[])[] PairGroups(ParameterPushResult[] group)
            {
                return group
                    .Select<ParameterPushResult, (ParameterPushResult, Conduit[])>(PairGroup)
                    .ToArray();
            }

            internal (ParameterPushResult, Conduit[]) PairGroup(ParameterPushResult result)
            {
                // Each result receives the same creation options, name-to-type map and default
                // type id.
                return (result, result.CreateConduits(ConduitCreationOptions.Get(), typeIds, defaultTypeId));
            }

            internal void FlattenAndIndex()
            {
                IEnumerable<ParameterPushResult> results = ElementGroups
                    .SelectMany<ParameterPushResult[], ParameterPushResult>(Callbacks.Instance.FlattenGroup);
                // The index array's size and its one set slot both come from state codes; ZipWith
                // pairs the flattened results with these indexes.
                int[] indexes = IntArrayFactory.CreateArray(StateCodes.GetValue(131064));
                indexes[StateCodes.GetValue(131068)] = StateCodes.GetValue(131072);
                // Flattens the groups, pairs each result with an index, keeps only the pairs whose
                // element is a FamilyInstance and hands each remaining triple to ApplyInstance.
                SequenceHelpers.ForEach<(ParameterPushResult, FamilyInstance, int)>(
                    SequenceHelpers.Choose<(ParameterPushResult, int), (ParameterPushResult, FamilyInstance, int)>(
                        SequenceHelpers.ZipWith<ParameterPushResult, int, (ParameterPushResult, int)>(
                            results,
                            indexes,
                            Callbacks.Instance.PairWithIndex),
                        Callbacks.Instance.ResolveInstance),
                    Callbacks.Instance.ApplyInstance);
            }
        }
    }
}
