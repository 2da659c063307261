using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed partial class SpoolCommand
    {
        /// <summary>
        /// Splits the picked elements into the assemblies among them and the elements to turn:
        /// the members of each picked assembly and every other picked element.
        /// </summary>
        private static bool TryPrepareElements(Element[] pickedElements, out Element[] spoolElements, out AssemblyInstance[] assemblies)
        {
            assemblies = pickedElements.OfType<AssemblyInstance>().ToArray();
            var elements = new List<Element>();
            foreach (var element in pickedElements)
            {
                if (element is AssemblyInstance assembly)
                    elements.AddRange(assembly.GetMemberIds().Select(id => assembly.Document.GetElement(id)).Where(member => member != null));
                else
                    elements.Add(element);
            }
            spoolElements = elements.ToArray();
            return true;
        }

        /// <summary>
        /// The first free connector of the elements, about whose axis the elements turn; null
        /// when none is free.
        /// </summary>
        private static ConnectorLink FindAnchorLink(UIDocument uiDocument, Element[] elements)
        {
            var connector = elements
                .SelectMany(element => ConnectorFilters.GetConnectors(element))
                .FirstOrDefault(c => !c.IsConnected);
            return connector == null ? null : new ConnectorLink(connector);
        }
    }
}
