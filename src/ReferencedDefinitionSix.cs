namespace alleBex
{
    internal sealed class ReferencedDefinitionSix
    {
    }
}
