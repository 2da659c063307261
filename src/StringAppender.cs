using System.Text;

namespace alleBex
{
    internal static class StringAppender
    {
        internal static StringBuilder Invoke(StringBuilder builder, string text) => builder.Append(text);
    }
}
