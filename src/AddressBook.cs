using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class AddressBook
    {
        internal static string Invoke(Reference reference, Document document) => reference.ConvertToStableRepresentation(document);
    }
}
