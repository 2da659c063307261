namespace alleBex
{
    internal static class SymbolNameGetter
    {
        internal static string Invoke(ReferencedDefinitionSix definition) => definition.SymbolName;
    }
}
