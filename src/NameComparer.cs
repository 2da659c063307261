namespace alleBex
{
    internal static class NameComparer
    {
        internal static string Invoke(ElementInfo element) => element.Id;
        internal static string GetName(ElementInfo element) => element.Id;
    }
}
