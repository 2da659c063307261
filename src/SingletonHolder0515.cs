namespace alleBex
{
    internal static class SingletonHolder0515
    {
        internal static void SetId(CategoryNode node, int id) => node.Id = id;
    }
}
