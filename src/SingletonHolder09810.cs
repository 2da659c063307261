using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder09810
    {
        internal static Element[] Invoke(List<Element> elements) => elements.ToArray();
    }
}
