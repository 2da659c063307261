namespace alleBex
{
    internal enum ItemType
    {
    }
}
