namespace alleBex
{
    // The first commit hides this value; it is not recovered: it yields its type's default.
    internal static class AudioMixer
    {
        internal static int? Invoke() => null;
    }
}
