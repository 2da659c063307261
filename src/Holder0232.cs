using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0232
    {
        internal static void Invoke(AddInId addInId) => ActiveDocumentContext.RevitAddInId = addInId;
    }
}
