using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SleeveInstanceGetter
    {
        internal static SleeveEnumerator Invoke(Sleeve sleeve) => sleeve.PassThrough;
    }
}
