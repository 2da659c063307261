using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// The description of a placed fitting: its primary connector and its axis.
    /// </summary>
    internal sealed class ChoiceItem
    {
        private ChoiceItem(FamilyInstance fitting)
        {
            Fitting = fitting;
        }

        internal FamilyInstance Fitting { get; }

        internal static ChoiceItem FromFitting(FamilyInstance fitting, out string xml)
        {
            xml = null;
            return new ChoiceItem(fitting);
        }

        /// <summary>
        /// The fitting's first connector is its primary one.
        /// </summary>
        internal bool IsPrimaryConnector(Connector connector) =>
            connector != null && connector.Owner.Id == Fitting.Id && connector.Id == ConnectorFilters.GetConnectors(Fitting).First().Id;

        /// <summary>
        /// The line through the origins of the fitting's first two connectors.
        /// </summary>
        internal Line GetAxisLine(FamilyInstance fitting)
        {
            Connector[] connectors = ConnectorFilters.GetConnectors(fitting).ToArray();
            return Line.CreateBound(connectors[0].Origin, connectors[1].Origin);
        }
    }
}
