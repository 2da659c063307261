using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class FabricationEnumeratorWrapper
    {
        internal static IEnumerator<FabricationServiceButton> Invoke(IEnumerable<FabricationServiceButton> buttons) => buttons.GetEnumerator();
    }
}
