using System.IO;

namespace alleBex
{
    // The first commit hides this value; it is not recovered: every key yields its type's default.
    internal static class StreamHolder2
    {
        internal static readonly Stream CachedStream = null;
    }
}
