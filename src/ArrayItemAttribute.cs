using System;

namespace alleBex
{
    [AttributeUsage(AttributeTargets.Parameter)]
    internal sealed class ArrayItemAttribute : Attribute
    {
    }
}
