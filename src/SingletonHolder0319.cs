using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0319
    {
        internal static List<ElementFilter> Get() => new List<ElementFilter>();
    }
}
