namespace alleBex
{
    internal static class FamilyPathGetter
    {
        internal static string Invoke(ReferencedDefinitionSix definition) => definition.FamilyPath;
    }
}
