/*
 * Sealed holder whose read-only instance field only static initialization can assign.
 */
namespace alleBex
{
    internal sealed class HolderHotel
    {
        internal static readonly HolderHotel Instance;
    }
}
