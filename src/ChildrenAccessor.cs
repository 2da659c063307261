using System.Collections.Generic;

namespace alleBex
{
    internal static class ChildrenAccessor
    {
        internal static List<LocationAreaCommand.SpatialElement> Get(LocationAreaCommand.SpatialElement element) => element.children;
        internal static List<LocationAreaCommand.SpatialElement> Read(LocationAreaCommand.SpatialElement element) => element.children;
    }
}
