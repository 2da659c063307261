using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    /// <summary>
    /// Extension methods for FabricationConfiguration.
    /// </summary>
    internal static class FabricationConfigurationExtensions
    {
        /// <summary>
        /// Returns an enumerable collection of the connectors defined in the currently loaded fabrication configuration.
        /// </summary>
        /// <param name="config">The FabricationConfiguration object.</param>
        /// <param name="domainType">The ConnectorDomainType to filter the connectors.</param>
        /// <param name="profileType">The ConnectorProfileType to filter the connectors.</param>
        /// <returns>An enumerable collection of FabricationConnector objects.</returns>
        public static IEnumerable<FabricationConnector> GetConnectors(this FabricationConfiguration config, ConnectorDomainType domainType, ConnectorProfileType profileType)
        {
            return ((IEnumerable<int>)config.GetConnectorDefinitions(domainType, profileType)).Select(i => new FabricationConnector(i, config));
        }
    }
}
