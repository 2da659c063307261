using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class StaticHolder1083
    {
        internal static Document Invoke(HangerPlacementButton button) => button.Document;
    }
}
