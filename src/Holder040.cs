namespace alleBex
{
    internal static class Holder040
    {
        internal static void Invoke(AssemblyMessages.AssemblyPlaced message, string transactionName) => message.TransactionName = transactionName;
    }
}
