/*
 * Adds a settable System.Random generator to a lookup source whose endpoints share its key type.
 */
namespace alleBex
{
    internal interface IRandomProvider<TKey, TEndpoints> :
          ILookupSource<TKey, TEndpoints>
        where TEndpoints : IEndpoints<TKey>
    {
        [Tracked]
        System.Random Rand { get; set; }
    }
}
