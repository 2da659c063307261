using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class CurrentButtonGetter
    {
        internal static FabricationServiceButton Invoke(IEnumerator<FabricationServiceButton> enumerator) => enumerator.Current;
    }
}
