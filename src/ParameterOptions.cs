using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    /// <summary>
    /// Walks the elements joined through their connectors: from one start element, or, when made
    /// for a document, from each element asked about. Elements the filter refuses are left out.
    /// </summary>
    internal sealed class ParameterOptions
    {
        private readonly Document document;
        private readonly bool followBranches;
        private readonly Func<Element, bool> filter;
        private Element[] elements = Array.Empty<Element>();

        public ParameterOptions(Document document, bool followBranches, Func<Element, bool> filter)
        {
            this.document = document;
            this.followBranches = followBranches;
            this.filter = filter;
        }

        /// <summary>
        /// The elements reached from the start element, the start element first.
        /// </summary>
        public IEnumerable<ElementId> ElementIds => elements.Select(element => element.Id);

        public static ParameterOptions Create(Element start, bool followBranches, Func<Element, bool> filter)
        {
            var options = new ParameterOptions(start.Document, followBranches, filter);
            options.elements = RunKey.GetRelatedElements(start, filter, followBranches);
            return options;
        }

        public static ParameterOptions Build(Element start, bool followBranches, Func<Element, bool> filter) =>
            Create(start, followBranches, filter);

        public static ParameterOptions From(Element start, bool followBranches, Func<Element, bool> filter) =>
            Create(start, followBranches, filter);

        public bool Accepts(Element element) => elements.Any(item => item.Id == element.Id);

        /// <summary>
        /// The run that holds the element.
        /// </summary>
        public RunKey GetRelated(ElementId elementId) =>
            new RunKey(RunKey.GetRelatedElements(document.GetElement(elementId), filter, followBranches));

        public RunKey GetKey(ElementId elementId) => GetRelated(elementId);

        public RunKey GetChildren(ElementId elementId) => GetRelated(elementId);

        /// <summary>
        /// The elements on the way from one element to another, both included; empty when the
        /// walk does not join them.
        /// </summary>
        public IEnumerable<Element> Between(Element first, Element last)
        {
            var allowed = new HashSet<ElementId>(ElementIds);
            var previous = new Dictionary<ElementId, Element> { { first.Id, null } };
            var pending = new Queue<Element>();
            pending.Enqueue(first);
            while (pending.Count > 0)
            {
                Element current = pending.Dequeue();
                if (current.Id == last.Id)
                {
                    var path = new List<Element>();
                    for (Element step = current; step != null; step = previous[step.Id])
                        path.Insert(0, step);
                    return path;
                }
                foreach (Element neighbour in RunKey.GetNeighbours(current))
                {
                    if (!allowed.Contains(neighbour.Id) || previous.ContainsKey(neighbour.Id))
                        continue;
                    previous[neighbour.Id] = current;
                    pending.Enqueue(neighbour);
                }
            }
            return Enumerable.Empty<Element>();
        }

        /// <summary>
        /// The elements on the way from the second element to the first.
        /// </summary>
        public IEnumerable<Element> FindPath(Element last, Element first) => Between(first, last);

        /// <summary>
        /// The parts nested in the element and the family instances hosted by it, as far as the
        /// filter lets them.
        /// </summary>
        public static Element[] FindCorrespondingHostedElements(ParameterOptions options, Element element)
        {
            IEnumerable<Element> nested = element is FamilyInstance instance
                ? instance.GetSubComponentIds().Select(element.Document.GetElement)
                : Enumerable.Empty<Element>();
            IEnumerable<Element> hosted = new FilteredElementCollector(element.Document)
                .OfClass(typeof(FamilyInstance))
                .Cast<FamilyInstance>()
                .Where(candidate => candidate.Host != null && candidate.Host.Id == element.Id);
            return nested.Concat(hosted)
                .Where(candidate => options.filter == null || options.filter(candidate)).ToArray();
        }

        /// <summary>
        /// The runs of all the given parameter push settings.
        /// </summary>
        public static ParameterPushRunData[] GatherRuns(IEnumerable<ParameterPushData> pushData) =>
            pushData.SelectMany(data => data.Runs ?? Array.Empty<ParameterPushRunData>()).ToArray();
    }
}
