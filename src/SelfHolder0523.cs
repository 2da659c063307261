using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SelfHolder0523
    {
        internal static int Invoke(DocumentSet documents) => documents.Size;
    }
}
