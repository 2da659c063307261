using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder0336
    {
        internal static Element Invoke(IEnumerator<Element> enumerator) => enumerator.Current;
    }
}
