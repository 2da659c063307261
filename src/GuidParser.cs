using System;

namespace alleBex
{
    internal static class GuidParser
    {
        internal static bool Call(string text, ref Guid guid) => Guid.TryParse(text, out guid);
    }
}
