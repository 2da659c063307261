using System.Text.RegularExpressions;

namespace alleBex
{
    internal static class InstanceHolder09810
    {
        internal static int Call(Match match) => match.Index;
        internal static int Invoke(Match match) => match.Index;
    }
}
