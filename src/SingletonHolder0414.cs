namespace alleBex
{
    internal static class SingletonHolder0414
    {
        internal static double Invoke(ElementPropertiesBase properties) => properties.TimeLimit;
    }
}
