using System;

namespace alleBex
{
    internal static class StateHolder007
    {
        internal static void Call(ConnectorQueries queries, Action<BranchPlacementContext> configure) => queries.BranchPlaced = configure;
    }
}
