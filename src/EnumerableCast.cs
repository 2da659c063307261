using System.Collections;

namespace alleBex
{
    internal static class EnumerableCast
    {
        internal static IEnumerable CastToEnumerable(object value) => (IEnumerable)value;
    }
}
