namespace alleBex
{
    internal static class InvoiceBuilder
    {
        internal static void Invoke(CableRun run, string value) => run.Notes = value;
    }
}
