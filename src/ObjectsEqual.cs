namespace alleBex
{
    internal static class ObjectsEqual
    {
        internal static bool Get(object first, object second) => first == second;
    }
}
