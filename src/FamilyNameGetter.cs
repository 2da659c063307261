namespace alleBex
{
    internal static class FamilyNameGetter
    {
        internal static string Invoke(ReferencedDefinitionSix definition) => definition.FamilyName;
    }
}
