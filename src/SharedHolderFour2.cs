using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SharedHolderFour2
    {
        internal static XYZ Invoke(IEnumerator<XYZ> points) => points.Current;
    }
}
