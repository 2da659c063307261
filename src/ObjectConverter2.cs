using System.Runtime.CompilerServices;

namespace alleBex
{
    internal static class ObjectConverter2
    {
        internal static object Unwrap(object value) => RuntimeHelpers.GetObjectValue(value);
    }
}
