using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder038
    {
        internal static AddInId Invoke() => ActiveDocumentContext.RevitAddInId;
    }
}
