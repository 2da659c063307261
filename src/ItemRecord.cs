/*
 * Pairs a Revit element with the connectors treated as open, either supplied by the caller or
 * collected from the element itself.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed class ItemRecord
    {
        public ItemRecord(Element elMain, List<Connector> openConnectors)
        {
            Element = elMain;
            OpenConnectors = openConnectors;
        }

        public ItemRecord(Element elMain, bool isPower = false)
        {
            Element = elMain;
            if (!isPower)
            {
                OpenConnectors = ConnectorFilters.GetConnectors(elMain).ToList();
            }
            else
            {
                // In power mode, a connector is kept only if it passes
                // ConnectorFilters.IsPowerConnector and Holder1152.IsThreeWireDeviceConnector and
                // has an empty AllRefs set, meaning nothing is attached to it; otherwise every
                // connector counts as open.
                OpenConnectors = ConnectorFilters.GetConnectors(elMain).
                    Where(x => ConnectorFilters.IsPowerConnector(x) && x.AllRefs.Size == 0).
                    Where(x => Holder1152.IsThreeWireDeviceConnector(x)).ToList();
            }
        }

        public Element Element { get; } // Main element
        public List<Connector> OpenConnectors { get; }
    }
}
