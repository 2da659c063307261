/*
 * Exposes a read-only source and target, both marked not-null, covariant in T.
 */
namespace alleBex
{
    internal interface IEndpoints<out T>
    {
        
        [NotNull]
        T Source
        {
get;
        }
        
        [NotNull]
        T Target
        {
get;
        }
    }
}
