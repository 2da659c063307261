using System;

namespace alleBex
{
    internal static class ParameterTypesHolder
    {
        internal static readonly Type[] ParameterTypes = null;
    }
}
