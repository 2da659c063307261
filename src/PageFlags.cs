/*
 * All combines the four single-bit flags, so it equals 1|2|4|8 = 15.
 */
namespace alleBex
{
    [System.Flags]
    enum PageFlags
    {
        All = Cached | Dirty | Locked | Pinned,
        Cached = 1,
        Dirty = 2,
        Locked = 4,
        Pinned = 8
    }
}
