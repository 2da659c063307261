using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class LocaleSelector
    {
        internal static ElementId Invoke(IEnumerator<ElementId> enumerator) => enumerator.Current;
    }
}
