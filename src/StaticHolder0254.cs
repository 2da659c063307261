using System;

namespace alleBex
{
    internal static class StaticHolder0254
    {
        internal static Type Invoke(Type type) => type.GetGenericTypeDefinition();
    }
}
