using System.Collections.Generic;

namespace alleBex
{
    internal static class NoOpHelper
    {
        internal static readonly IEnumerable<LocationAreaCommand.SpatialElement> Value = null;
    }
}
