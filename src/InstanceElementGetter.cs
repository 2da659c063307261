using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceElementGetter
    {
        internal static Element Invoke(SleeveEnumerator passThrough) => passThrough.Element;
    }
}
