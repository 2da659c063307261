using System.Text;

namespace alleBex
{
    internal static class CharAppender
    {
        internal static StringBuilder Invoke(StringBuilder builder, char value) => builder.Append(value);
    }
}
