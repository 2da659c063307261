using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// A run: the elements joined to each other through their connectors. Two keys are equal when
    /// they hold the same elements.
    /// </summary>
    internal sealed class RunKey : IEquatable<RunKey>
    {
        private readonly HashSet<ElementId> ids;

        public RunKey(IEnumerable<Element> elements)
        {
            Elements = elements.ToArray();
            ids = new HashSet<ElementId>(Elements.Select(element => element.Id));
        }

        public Element[] Elements { get; }

        /// <summary>
        /// The elements reached from the element through connected connectors, the element first;
        /// elements the filter refuses are neither taken nor walked through. With
        /// followBranches false the walk does not go on past an element joined to more than two
        /// others.
        /// </summary>
        internal static Element[] GetRelatedElements(Element element, Func<Element, bool> filter, bool followBranches = true)
        {
            var found = new List<Element> { element };
            var seen = new HashSet<ElementId> { element.Id };
            var pending = new Queue<Element>();
            pending.Enqueue(element);
            while (pending.Count > 0)
            {
                Element current = pending.Dequeue();
                Element[] neighbours = GetNeighbours(current).ToArray();
                if (!followBranches && current.Id != element.Id && neighbours.Length > 2)
                    continue;
                foreach (Element neighbour in neighbours)
                {
                    if (!seen.Add(neighbour.Id) || (filter != null && !filter(neighbour)))
                        continue;
                    found.Add(neighbour);
                    pending.Enqueue(neighbour);
                }
            }
            return found.ToArray();
        }

        internal static IEnumerable<Element> GetNeighbours(Element element) =>
            element.GetConnectors()
                .Where(connector => connector.IsConnected)
                .SelectMany(connector => connector.AllRefs.Cast<Connector>())
                .Select(reference => reference.Owner)
                .Where(owner => owner != null && owner.Id != element.Id && !(owner is MEPSystem))
                .GroupBy(owner => owner.Id)
                .Select(group => group.First());

        public bool Equals(RunKey other) => other != null && ids.SetEquals(other.ids);

        public override bool Equals(object obj) => Equals(obj as RunKey);

        public override int GetHashCode() => ids.Aggregate(0, (hash, id) => hash ^ id.GetHashCode());
    }
}
