using System.Text;

namespace alleBex
{
    internal static class StringBuilders
    {
        internal static StringBuilder Run() => new StringBuilder();
    }
}
