namespace alleBex
{
    internal static class SingletonHolder0399
    {
        internal static string GetName(ElementWrapper wrapper) => wrapper.Element.Name;
    }
}
