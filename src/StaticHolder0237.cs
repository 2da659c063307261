namespace alleBex
{
    internal static class StaticHolder0237
    {
        internal static int Invoke(ExportItem item) => item.SelectionStart;
    }
}
