/*
 * Pairs the start and end connectors of a connector endpoint, and keeps two separate static
 * instances of the class.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using alleBex.Properties;

namespace alleBex
{
    sealed class GridStyleFactory
    {
        protected internal static readonly GridStyleFactory Default = new GridStyleFactory();

        internal static readonly GridStyleFactory Instance = new GridStyleFactory();

        /// <summary>
        /// Zip matches connectors by position and stops at the shorter sequence, so three start and
        /// two end connectors yield two pairs.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<(Connector, Connector)> Apply(ConnectorEndpoint endpoint) => System.Linq.Enumerable.Zip(endpoint.StartConnectors, endpoint.EndConnectors, (start, end) => (start, end));
    }
}
