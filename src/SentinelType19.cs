namespace alleBex
{
    internal static class SentinelType19
    {
        internal static void SetChecked(CategoryNode node, bool isChecked) => node.IsSelected = isChecked;
    }
}
