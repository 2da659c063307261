namespace alleBex
{
    internal static class ObjectsDiffer
    {
        internal static bool Get(object first, object second) => first != second;
    }
}
