using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Zephyrus
    {
        internal static Transaction Get(Document document, string name) => new Transaction(document, name);
        internal static Transaction Create(Document document, string name) => new Transaction(document, name);
        internal static TransactionGroup CreateTransaction(Document document, string name) => new TransactionGroup(document, name);
    }
}
