/*
 * Predicates over Revit connectors used while searching for conduit connections. The search state
 * tests candidate connectors against its stored connectors, its origin and its role. Each closure
 * class holds one connector in a public field, which must be set before its predicate is called,
 * and then tests other connectors against it.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed partial class ConduitRouter : ExternalCommandBase
    {
        private sealed partial class ConnectorSearchState
        {
            /// <summary>
            /// Both arrays are indexed by StateCodes constants, so each must be long enough for
            /// those indices.
            /// </summary>
            internal bool AreFirstTwoConnected(Connector[] candidates)
            {
                return ConnectorFilters.IsAtPoint(candidates[StateCodes.GetConstant(134784)], Juniper2.Get(connectors[StateCodes.GetConstant(134788)]));
            }

            internal bool IsConnectorValid(Connector connector)
            {
                // The role is cast to int and compared with a StateCodes constant. Any other value
                // uses the tolerance test; the matching value uses the perpendicular test.
                if ((int)role != StateCodes.GetConstant(134792))
                {
                    return ConnectorFilters.IsParallelWithinTolerance(InstanceHolder30.Get(InstanceHolder0173.Get(connector)), origin, StateCodes.GetDouble(134796));
                }
                return ConnectorFilters.IsPerpendicular(InstanceHolder30.Get(InstanceHolder0173.Get(connector)), origin);
            }
        }

        private sealed class ConnectorClosure
        {
            public Connector Connector;

            internal bool IsOriginInRange(XYZ origin)
            {
                // If the tolerance test fails, the perpendicular test decides. If it passes, a
                // StateCodes constant decides, where nonzero means true.
                if (!ConnectorFilters.IsParallelWithinTolerance(InstanceHolder30.Get(InstanceHolder0173.Get(Connector)), origin, StateCodes.GetDouble(134804)))
                {
                    return ConnectorFilters.IsPerpendicular(InstanceHolder30.Get(InstanceHolder0173.Get(Connector)), origin);
                }
                return StateCodes.GetConstant(134812) != 0;
            }
        }

        private sealed class ConnectedToClosure
        {
            public Connector Connector;

            internal bool IsConnectedTo(Connector other)
            {
                // The other connector is tested at the captured connector's Juniper2 value.
                // ConnectedFromClosure swaps these two roles.
                return ConnectorFilters.IsAtPoint(other, Juniper2.Get(Connector));
            }
        }

        private sealed class ConnectedFromClosure
        {
            public Connector Connector;

            internal bool IsConnectedFrom(Connector other)
            {
                return ConnectorFilters.IsAtPoint(Connector, Juniper2.Get(other));
            }
        }

        /// <summary>
        /// The explicit int base lets role be compared with integer constants.
        /// </summary>
        private enum ConnectorRole : int
        {
            Input = 0,
            Output = 1,
        }
    }
}
