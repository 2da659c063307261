using Microsoft.VisualBasic;

namespace alleBex
{
    internal static class KernelLens
    {
        internal static bool Invoke(object value) => Information.IsNumeric(value);
    }
}
