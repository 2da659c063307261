using System;

namespace alleBex
{
    internal static class StringHandle
    {
        internal static RuntimeTypeHandle GetTypeHandle() => typeof(string).TypeHandle;
    }
}
