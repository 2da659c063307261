using System;
using System.Collections.Generic;

namespace alleBex
{
    internal static class YokeHolder2
    {
        internal static bool Apply(IList<Guid> guids, Guid guid) => guids.Contains(guid);
    }
}
