using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder0707
    {
        internal static TransactionStatus Invoke(Transaction transaction) => transaction.Commit();
        internal static TransactionStatus Commit(TransactionGroup group) => group.Commit();
    }
}
