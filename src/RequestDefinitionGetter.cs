namespace alleBex
{
    internal static class RequestDefinitionGetter
    {
        internal static ReferencedDefinitionSix Invoke(FamilyLoadRequest request) => request.Definition;
    }
}
