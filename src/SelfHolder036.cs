namespace alleBex
{
    internal static class SelfHolder036
    {
        internal static void Invoke(string version) => ActiveDocumentContext.RevitVersion = version;
    }
}
