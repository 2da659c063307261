using System;

namespace alleBex
{
    internal static class UnnamedTypeHandleHolder
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(ConnectorParameter).TypeHandle;
    }
}
