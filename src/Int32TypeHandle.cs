using System;

namespace alleBex
{
    internal static class Int32TypeHandle
    {
        internal static RuntimeTypeHandle Handle() => typeof(int).TypeHandle;
    }
}
