namespace alleBex
{
    internal static class NameComparer
    {
        internal static string Invoke(ElementInfo element) => element.Id;
        internal static string GetName(ElementInfo element) => element.Id;
        internal static System.Collections.Generic.IEnumerable<string> Invoke(System.Collections.Generic.IEnumerable<ElementInfo> elements) => System.Linq.Enumerable.Select(elements, element => element.Id);
    }
}
