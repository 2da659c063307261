using System;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class ParameterPushApplication
    {
        /// <summary>
        /// Tells, for a changed element and an element connected to it, whether the run data is
        /// pushed from the first to the second.
        /// </summary>
        internal static Func<Element, Element, bool> ElementsMatchingSelector { get; set; }

        /// <summary>
        /// Pushes the run data of each element to the connected elements the selector accepts;
        /// with pushConnected, the element's own push parameters go to its connected elements
        /// first.
        /// </summary>
        internal static void SetCableParameters(Document document, ElementId[] elementIds, bool pushConnected)
        {
            foreach (Element element in elementIds.Select(document.GetElement).Where(element => element != null))
            {
                if (pushConnected)
                {
                    element.PushParameters();
                }

                Element[] targets = ConnectorFilters.GetConnectedElements(element)
                    .Where(target => ElementsMatchingSelector(element, target))
                    .ToArray();
                if (targets.Length > 0)
                {
                    PushParameterData(element, targets, 0d);
                }
            }
        }

        /// <summary>
        /// Brings the cable parameters of the given elements up to date after a push.
        /// </summary>
        internal static void RefreshElements(Document document, ElementId[] elementIds, bool pushConnected) =>
            SetCableParameters(document, elementIds, pushConnected);
    }
}
