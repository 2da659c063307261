using System;
using System.ComponentModel;

namespace alleBex
{
    internal static class ComponentResources
    {
        internal static ComponentResourceManager Create(Type type) => new ComponentResourceManager(type);
    }
}
