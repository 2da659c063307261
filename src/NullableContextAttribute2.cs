using System;

namespace alleBex
{
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class NullableContextAttribute2 : Attribute
    {
        public NullableContextAttribute2(byte flag)
        {
            Flag = flag;
        }

        public byte Flag { get; }
    }
}
