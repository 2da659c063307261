using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder092
    {
        internal static IEnumerator<Element> Invoke(IEnumerable<Element> elements) => elements.GetEnumerator();
    }
}
