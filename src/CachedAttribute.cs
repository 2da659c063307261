using System;

namespace alleBex
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    internal sealed class CachedAttribute : Attribute
    {
    }
}
