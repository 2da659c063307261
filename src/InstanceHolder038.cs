using Autodesk.Revit.UI;

namespace alleBex
{
    internal static class InstanceHolder038
    {
        internal static AddInId Invoke() => ActiveDocumentContext.AddInId;
    }
}
