using System.Collections.Generic;

namespace alleBex
{
    internal static class ParentsAccessor
    {
        internal static List<LocationAreaCommand.SpatialElement> Read(LocationAreaCommand.SpatialElement element) => element.parents;
    }
}
