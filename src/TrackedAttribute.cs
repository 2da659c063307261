using System;

namespace alleBex
{
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class TrackedAttribute : Attribute
    {
    }
}
