using System;

namespace alleBex
{
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class MetadataAttribute : Attribute
    {
    }
}
