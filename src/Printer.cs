using System.Text;

namespace alleBex
{
    internal static class Printer
    {
        internal static StringBuilder Invoke(StringBuilder builder, object value) => builder.Append(value);
    }
}
