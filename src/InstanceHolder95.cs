using System.Text.RegularExpressions;

namespace alleBex
{
    internal static class InstanceHolder95
    {
        internal static int Call(Match match) => match.Length;
    }
}
