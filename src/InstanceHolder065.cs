using System;

namespace alleBex
{
    internal static class InstanceHolder065
    {
        internal static object Invoke(object value) => value;
    }
}
