using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
    /// <summary>
    /// A command that joins, parts or trims the connectors of MEP elements, with the connector
    /// tests its subclasses share.
    /// </summary>
    internal abstract class ExternalCommandBase : CommandBase2
    {
        protected new virtual string CommandTitle => base.CommandTitle;

        /// <summary>
        /// The name of the command's embedded resources.
        /// </summary>
        protected virtual string ResourceName => GetType().Name;

        protected virtual bool IsCompatible(Connector c1, Connector c2) => AreCompatible(c1, c2);

        protected virtual bool CanConnect(Connector connector1, Connector connector2) => IsCompatible(connector1, connector2);

        protected virtual bool ConnectorsMatch(Connector firstConnector, Connector secondConnector) => DefaultConnectorsMatch(firstConnector, secondConnector);

        /// <summary>
        /// Same domain and same shape.
        /// </summary>
        internal static bool DefaultConnectorsMatch(Connector firstConnector, Connector secondConnector)
        {
            return firstConnector.Domain == secondConnector.Domain && firstConnector.Shape == secondConnector.Shape;
        }

        /// <summary>
        /// Two different, open connectors that match.
        /// </summary>
        internal static bool AreCompatible(Connector c1, Connector c2)
        {
            return c1 != null && c2 != null && !c1.IsConnected && !c2.IsConnected
                && c1.Owner.Id != c2.Owner.Id && DefaultConnectorsMatch(c1, c2);
        }

        internal static bool CanBeDisconnected(Connector connector1, Connector connector2)
        {
            return connector1 != null && connector2 != null && connector1.IsConnectedTo(connector2);
        }

        /// <summary>
        /// Two ends of different elements that are joined to nothing can be trimmed to each other.
        /// </summary>
        internal static bool CanTrim(Connector first, Connector second)
        {
            return first != null && second != null && first.ConnectorType == ConnectorType.End
                && second.ConnectorType == ConnectorType.End && AreCompatible(first, second);
        }

        internal static void Reconnect(Connector connector, Connector other, Document document)
        {
            if (connector != null && other != null && !connector.IsConnectedTo(other))
            {
                connector.ConnectTo(other);
            }
        }

        /// <summary>
        /// The element's connector nearest to the picked point.
        /// </summary>
        internal static Connector GetPickedConnector(UIDocument uiDocument, Element element, Reference reference)
        {
            if (element == null || reference == null)
            {
                return null;
            }
            XYZ point = reference.GlobalPoint;
            IEnumerable<Connector> connectors = ConnectorFilters.GetConnectors(element);
            return point == null ? connectors.FirstOrDefault() : connectors.OrderBy(connector => connector.Origin.DistanceTo(point)).FirstOrDefault();
        }

        /// <summary>
        /// Asks the user for the source connector among the open connectors of the records.
        /// </summary>
        internal static bool TryPickSourceConnector(UIDocument uiDocument, ItemRecord[] records, out Connector sourceConnector, out string errorMessage)
        {
            sourceConnector = null;
            errorMessage = string.Empty;
            ItemRecord[] open = records.Where(record => record.OpenConnectors.Any()).ToArray();
            if (!open.Any())
            {
                return false;
            }
            if (open.Length == 1 && open[0].OpenConnectors.Count == 1)
            {
                sourceConnector = open[0].OpenConnectors[0];
                return true;
            }
            Reference reference;
            try
            {
                reference = uiDocument.Selection.PickObject(ObjectType.PointOnElement);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return false;
            }
            ItemRecord picked = open.FirstOrDefault(record => record.Element.Id == reference.ElementId);
            if (picked == null)
            {
                return false;
            }
            XYZ point = reference.GlobalPoint;
            sourceConnector = point == null ? picked.OpenConnectors.First() : picked.OpenConnectors.OrderBy(connector => connector.Origin.DistanceTo(point)).First();
            return true;
        }
    }
}
