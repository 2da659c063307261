using System.Text;

namespace alleBex
{
    internal static class PairAppender
    {
        internal static StringBuilder Invoke(StringBuilder builder, string key, string value) => builder.Append(key).Append(value);
    }
}
