using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class TransactionGroupFactory
    {
        internal static TransactionGroup Invoke(Document document, string name) => new TransactionGroup(document, name);
    }
}
