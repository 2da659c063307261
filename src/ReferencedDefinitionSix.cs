namespace alleBex
{
    internal sealed class ReferencedDefinitionSix
    {
        internal string FamilyName { get; set; }

        internal string FamilyPath { get; set; }

        internal string SymbolName { get; set; }
    }
}
