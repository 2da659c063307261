using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// An element with a category, which a view can draw.
        /// </summary>
        public static bool IsVisibleElement(this Element element) => element?.Category != null;

        /// <summary>
        /// Splits the elements into groups joined to each other through their connectors, in the order first met.
        /// </summary>
        public static IEnumerable<Element[]> ToElementGroups(this IEnumerable<Element> elements)
        {
            Dictionary<ElementId, Element> pending = elements.Where(element => element != null)
                .GroupBy(element => element.Id).ToDictionary(group => group.Key, group => group.First());
            var groups = new List<Element[]>();
            foreach (Element start in pending.Values.ToArray())
            {
                if (!pending.Remove(start.Id))
                    continue;
                var group = new List<Element> { start };
                var queue = new Queue<Element>(group);
                while (queue.Count > 0)
                {
                    foreach (Element connected in GetConnectedElements(queue.Dequeue()))
                    {
                        if (pending.TryGetValue(connected.Id, out Element member) && pending.Remove(connected.Id))
                        {
                            group.Add(member);
                            queue.Enqueue(member);
                        }
                    }
                }
                groups.Add(group.ToArray());
            }
            return groups;
        }
    }
}
