using System.Linq;

namespace alleBex
{
    internal static class StaticHolder1145
    {
        internal static string Apply(IGrouping<string, string> group) => group.Key;
    }
}
