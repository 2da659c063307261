/*
 * Declares a sealed class holding one static readonly field of its own type.
 */
namespace alleBex
{
    internal sealed class Placeholder3
    {
        protected internal readonly static Placeholder3 Instance;
    }
}
