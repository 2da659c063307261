namespace alleBex
{
    internal static class ParameterCaster
    {
        internal static ChoiceItem Cast(ChoiceItem item) => item;
    }
}
