namespace alleBex
{
    [System.Flags]
    enum PageFlags
    {
        All = 7,
        Cached = 1,
        Dirty = 2,
        Locked = 4,
        Pinned = 8
    }
}
