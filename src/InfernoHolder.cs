using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InfernoHolder
    {
        internal static Transform Get() => Transform.Identity;
    }
}
