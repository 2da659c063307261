using System;

namespace alleBex
{
    internal static class InstanceHolder0885
    {
        internal static string Call(Type type) => type.Name;
    }
}
