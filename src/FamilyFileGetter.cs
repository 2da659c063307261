namespace alleBex
{
    internal static class FamilyFileGetter
    {
        internal static string Invoke(ReferencedDefinitionSix definition) => definition.FamilyPath;
    }
}
