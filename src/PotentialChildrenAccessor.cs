using System.Collections.Generic;

namespace alleBex
{
    internal static class PotentialChildrenAccessor
    {
        internal static List<LocationAreaCommand.SpatialElement> Get(LocationAreaCommand.SpatialElement element) => element.potentialChildren;
    }
}
