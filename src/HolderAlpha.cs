/*
 * Sealed holder of one self-typed reference, assignable only during static initialization.
 */
namespace alleBex
{
    internal sealed class HolderAlpha
    {
        internal static readonly HolderAlpha Instance;
    }
}
