using System;

namespace alleBex
{
    internal static class BoolHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(bool).TypeHandle;
    }
}
