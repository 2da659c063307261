namespace alleBex
{
    internal static class SentinelType19
    {
        internal static void SetChecked(CategoryNode node, bool value) => node.IsSelected = value;
    }
}
