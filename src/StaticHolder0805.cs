namespace alleBex
{
    internal static class StaticHolder0805
    {
        internal static void Invoke(ElementPropertiesBase properties, int timeLimit) => properties.TimeLimit = timeLimit;
    }
}
