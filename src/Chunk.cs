using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Chunk
    {
        internal static TransactionStatus Invoke(Transaction transaction) => transaction.Start();
        internal static TransactionStatus Start(Transaction transaction) => transaction.Start();
        internal static TransactionStatus Start(TransactionGroup transactionGroup) => transactionGroup.Start();
    }
}
