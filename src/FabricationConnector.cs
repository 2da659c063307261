/*
 * Reads a fabrication connector's name, group, domain and profile shape from a
 * FabricationConfiguration once, at construction, and exposes them through read-only properties,
 * so later configuration changes don't reach an existing instance.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class FabricationConnector
    {
        private readonly int id;
        private readonly string name;
        private readonly string group;
        private readonly ConnectorDomainType domain;
        private readonly ConnectorProfileType connectorShape;

        /// <summary>
        /// Each of the four lookups receives the same configuration and connectorId, which is
        /// stored unchanged as Id.
        /// </summary>
        public FabricationConnector(int connectorId, FabricationConfiguration configuration)
        {
            id = connectorId;
            name =
                InstanceHolder109.ec843db10215560ed680d2d50c030093fc0(configuration,
                    connectorId);
            domain =
                InstanceHolder0392.ec843db10215560ed680d2d50c030093fc0(configuration,
                    connectorId);
            connectorShape =
                SharedHolder1102.ec843db10215560ed680d2d50c030093fc0(configuration,
                    connectorId);
            group =
                StateHolder046.ec843db10215560ed680d2d50c030093fc0(configuration,
                    connectorId);
        }
        public int Id => id;
        public string Name => name;
        public string Group => group;
        public ConnectorDomainType Domain => domain;
        /// <summary>
        /// Unlike the other properties, the shape is visible only inside this assembly.
        /// </summary>
        internal ConnectorProfileType ConnectorShape => connectorShape;
    }
}
