using System;

namespace alleBex
{
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class MetadataFlagAttribute : Attribute
    {
        public MetadataFlagAttribute(byte flag)
        {
            Flag = flag;
        }

        public byte Flag { get; }
    }
}
