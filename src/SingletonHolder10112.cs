namespace alleBex
{
    internal static class SingletonHolder10112
    {
        internal static string GetCurrent() => ActiveDocumentContext.ActiveDocument?.Title;
    }
}
