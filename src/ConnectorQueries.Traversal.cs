using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    /// <summary>
    /// Collects picked elements and the elements connected to them, keeps for each its
    /// connectors, its end pair and the run it lies on, and builds placements on the runs that
    /// reach a branch.
    /// </summary>
    internal sealed partial class ConnectorQueries
    {
        /// <summary>
        /// How far two lengths may differ and still count as equal.
        /// </summary>
        public const double Tolerance = 0.01;

        private readonly Document document;

        private readonly bool followConnections;

        private readonly Dictionary<ElementId, TraversalEntry> entries = new Dictionary<ElementId, TraversalEntry>();

        private readonly List<Func<Element[], Element, bool>> groupPredicates = new List<Func<Element[], Element, bool>>();

        private ObjectType objectType = ObjectType.Element;

        private ElementFilter2 filter;

        private string prompt;

        public ConnectorQueries(Document document, bool followConnections)
        {
            this.document = document;
            this.followConnections = followConnections;
        }

        internal Document Document => document;

        internal RunMergeCondition MergeCondition { get; set; }

        internal RecordType Spacing { get; set; }

        internal OptionFlags Options { get; set; }

        /// <summary>
        /// The offset limits; equal to a new instance while no margins are set.
        /// </summary>
        internal OffsetLimits Settings { get; } = new OffsetLimits();

        internal Action<BranchPlacementContext> BranchPlaced { get; set; }

        public ConnectorQueries WithFilter(ObjectType type, ElementFilter2 elementFilter)
        {
            objectType = type;
            filter = elementFilter;
            return this;
        }

        public ConnectorQueries WithPrompt(string text)
        {
            prompt = text;
            return this;
        }

        /// <summary>
        /// Takes the picked elements, or with <paramref name="pick"/> false every element that the
        /// filter allows, keeps those the predicate accepts and visits them with the elements
        /// connected to them.
        /// </summary>
        public ConnectorQueries Build(Func<Element, bool> predicate, bool pick)
        {
            IEnumerable<Element> elements = pick
                ? new UIDocument(document).Selection.PickObjects(objectType, filter, prompt).Select(reference => document.GetElement(reference))
                : new FilteredElementCollector(document).WhereElementIsNotElementType().Where(element => filter == null || filter.AllowElement(element));
            foreach (Element element in elements.Where(element => predicate == null || predicate(element)).ToArray())
            {
                if (!entries.ContainsKey(element.Id))
                {
                    Traverse(element);
                }
            }
            return this;
        }

        /// <summary>
        /// Builds, then hands each branch with its placement to the registered callback, until the
        /// callback asks to finish all placements.
        /// </summary>
        public void Run(Func<Element, bool> predicate, bool pick)
        {
            Build(predicate, pick);
            if (BranchPlaced == null)
            {
                return;
            }
            BranchNode[] branches = entries.Values.Where(entry => entry.Endpoints != null).Select(entry => entry.Endpoints).ToArray();
            for (int index = 0; index < branches.Length; index++)
            {
                var context = new BranchPlacementContext(this, branches[index], index, CreatePlacement(branches[index], Spacing?.FromEnd ?? 0));
                BranchPlaced(context);
                if (context.ManuallyFinishAllPlacements)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Asks for a point on an element and returns the element as a branch with the distance
        /// of the point from the start of its line.
        /// </summary>
        public (BranchNode, double) GetBranch()
        {
            Reference reference = new UIDocument(document).Selection.PickObject(ObjectType.PointOnElement, filter, prompt);
            var branch = new BranchNode(document.GetElement(reference));
            Line line = InstanceHolder0957.Invoke(branch);
            return (branch, line.GetEndPoint(0).DistanceTo(line.Project(reference.GlobalPoint).XYZPoint));
        }

        /// <summary>
        /// The placement across the ends of the runs that reach the branch element.
        /// </summary>
        public PlacementInfo CreatePlacement(BranchNode branch, double offset)
        {
            if (!entries.ContainsKey(branch.Element.Id))
            {
                Traverse(branch.Element);
            }
            (ElectricalRun, ConnectorEnd)[] runEnds = entries.Values.Select(entry => entry.Run).Where(run => run != null).Distinct()
                .SelectMany(run => run.Ends
                    .Where(end => end.Element.Id == branch.Element.Id || ConnectorFilters.IsConnected(end.Element, branch.Element))
                    .Select(end => (run, end)))
                .ToArray();
            return BuildProfile(branch, runEnds, offset);
        }

        public IEnumerable<ElementId> GetElementIds() => entries.Keys;

        public bool TryGetConnectors(ElementId elementId, out ConnectorSet2 connectors)
        {
            connectors = entries.TryGetValue(elementId, out TraversalEntry entry) ? entry.Connectors : null;
            return connectors != null;
        }

        internal T eTraverseGet<T>(Element element, Func<TraversalEntry, T> selector, T fallback)
        {
            if (element == null)
            {
                return fallback;
            }
            if (!entries.ContainsKey(element.Id))
            {
                Traverse(element);
            }
            return entries.TryGetValue(element.Id, out TraversalEntry entry) ? selector(entry) : fallback;
        }

        internal IEnumerable<Element> eVisited() => entries.Values.Select(entry => entry.Element);

        internal void alleBexWhere(Func<Element[], Element, bool> predicate) => groupPredicates.Add(predicate);

        private bool IsConnected(Element element) => ConnectorFilters.GetConnectors(element).Any(ConnectorFilters.IsConnected);

        private bool IsConnectedTo(ConnectorEnd end, ElectricalRun run) =>
            run.Ends.Any(other => ConnectorFilters.IsConnected(end.Element, other.Element));

        /// <summary>
        /// Visits the element, or its whole connected group, and records each element and the
        /// runs of its group.
        /// </summary>
        private void Traverse(Element start)
        {
            IEnumerable<Element[]> groups = followConnections ? GetElementGroups(start) : new[] { new[] { start } };
            foreach (Element[] group in groups)
            {
                Element[] members = group.Where(element => groupPredicates.All(predicate => predicate(group, element))).ToArray();
                foreach (Element element in members)
                {
                    entries[element.Id] = CreateEntry(element);
                }
                foreach (ElectricalRun run in BuildRuns(members))
                {
                    foreach (ConnectorEnd end in run.Ends)
                    {
                        entries[end.Element.Id].Run = run;
                    }
                }
            }
        }

        private static TraversalEntry CreateEntry(Element element)
        {
            Connector[] all = ConnectorFilters.GetConnectors(element).ToArray();
            Connector[] main = all.Where(connector => connector.ConnectorType == ConnectorType.End).ToArray();
            var entry = new TraversalEntry
            {
                Element = element,
                Connectors = new ConnectorSet2(all, main, all.Except(main).ToArray()),
            };
            if (main.Length >= 2)
            {
                entry.Pair = new ConnectorPair(main[0], main[0].CoordinateSystem.BasisZ, main[1], main[1].CoordinateSystem.BasisZ);
            }
            entry.StartPair = entry.Pair;
            entry.EndPair = entry.Pair;
            if (ConnectorFilters.GetLocationLine(element) != null)
            {
                entry.Endpoints = new BranchNode(element);
            }
            return entry;
        }

        /// <summary>
        /// Chains of straight elements joined end to end, through fittings of two connectors; an
        /// element with more connectors ends a chain. Chains that <see cref="CanConnect"/> accepts
        /// are merged into one run.
        /// </summary>
        private IEnumerable<ElectricalRun> BuildRuns(Element[] members)
        {
            var runs = new List<ElectricalRun>();
            var linear = new HashSet<ElementId>(members.Where(element => ConnectorFilters.GetLocationLine(element) != null).Select(element => element.Id));
            var memberIds = new HashSet<ElementId>(members.Select(element => element.Id));
            var done = new HashSet<ElementId>();
            foreach (Element element in members.Where(element => linear.Contains(element.Id)))
            {
                if (done.Contains(element.Id))
                {
                    continue;
                }
                var chain = new List<Element>();
                var queue = new Queue<Element>();
                queue.Enqueue(element);
                done.Add(element.Id);
                while (queue.Count > 0)
                {
                    Element current = queue.Dequeue();
                    if (linear.Contains(current.Id))
                    {
                        chain.Add(current);
                    }
                    foreach (Element next in ConnectorFilters.GetConnectedElements(current))
                    {
                        if (memberIds.Contains(next.Id) && !done.Contains(next.Id)
                            && ConnectorFilters.GetConnectors(next, ConnectorType.End).Count() <= 2)
                        {
                            done.Add(next.Id);
                            queue.Enqueue(next);
                        }
                    }
                }
                runs.Add(CreateRun(chain.Select(member =>
                {
                    Line line = ConnectorFilters.GetLocationLine(member);
                    return new ConnectorEnd(member, new LineSegment(line, new[] { line.GetEndPoint(0), line.GetEndPoint(1) }));
                }).ToArray()));
            }
            for (int i = 0; i < runs.Count; i++)
            {
                for (int j = i + 1; j < runs.Count; j++)
                {
                    if (CanConnect(runs[i], runs[j]))
                    {
                        runs[i] = CreateRun(runs[i].Ends.Concat(runs[j].Ends).ToArray());
                        runs.RemoveAt(j);
                        j = i;
                    }
                }
            }
            return runs;
        }

        private ElectricalRun CreateRun(ConnectorEnd[] ends) => new ElectricalRun(ends) { Line = GetConnectorLine(ends) };

        /// <summary>
        /// What the traversal keeps for one element.
        /// </summary>
        internal sealed class TraversalEntry
        {
            public Element Element;

            public ConnectorSet2 Connectors;

            public ConnectorPair Pair;

            public ConnectorPair StartPair;

            public ConnectorPair EndPair;

            public BranchNode Endpoints;

            public ElectricalRun Run;
        }

        /// <summary>
        /// The largest offsets between two runs that may still be merged.
        /// </summary>
        internal sealed record OffsetLimits
        {
            public double MaxStartOffset { get; set; }

            public double MaxEndOffset { get; set; }

            public double MaxVerticalOffset { get; set; }
        }

        private sealed class DelegateCache
        {
            public static readonly DelegateCache Callbacks = new DelegateCache();

            internal IEnumerable<LineSegment> GetRunSegments((ElectricalRun, ConnectorEnd) runEnd) => new[] { runEnd.Item2.Segment };

            internal IEnumerable<XYZ> GetSegmentPoints(((ElectricalRun, ConnectorEnd), LineSegment) segment) => segment.Item2.Points;

            internal (ElectricalRun, ConnectorEnd, LineSegment) FlattenPair(((ElectricalRun, ConnectorEnd), LineSegment) segment) =>
                (segment.Item1.Item1, segment.Item1.Item2, segment.Item2);

            internal ConnectorEnd GetConnectorEnd((ElectricalRun, ConnectorEnd, LineSegment) entry) => entry.Item2;

            internal ConnectorEnd CreateSlot((ElectricalRun, ConnectorEnd, LineSegment) entry) => entry.Item2;
        }
    }
}
