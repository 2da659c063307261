using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder0202
    {
        internal static Document Get(ControlBinding binding) => binding.Document;
    }
}
