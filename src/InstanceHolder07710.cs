using Microsoft.VisualBasic.CompilerServices;

namespace alleBex
{
    internal static class InstanceHolder07710
    {
        internal static object Invoke(object value) => Conversions.ToInteger(value);
    }
}
