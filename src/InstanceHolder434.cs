namespace alleBex
{
    internal static class InstanceHolder434
    {
        internal static void Invoke(string productNameAbbr) => ActiveDocumentContext.ProductNameAbbr = productNameAbbr;
    }
}
