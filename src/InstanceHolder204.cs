using System.Text.RegularExpressions;

namespace alleBex
{
    internal static class InstanceHolder204
    {
        internal static Regex Invoke(string pattern) => new Regex(pattern);
    }
}
