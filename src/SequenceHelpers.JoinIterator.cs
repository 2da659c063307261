/*
 * Produces every combination of one item from each of seven sequences, in nested-loop order,
 * passing each combination through resultSelector; the fields must be set before enumeration,
 * because the iterator reads them lazily.
 */
using System.Collections.Generic;

#nullable disable
namespace alleBex
{
  internal static partial class SequenceHelpers
  {
    private sealed partial class JoinIterator<TFirst, TSecond, TThird, TFourth, TFifth, TSixth, TSeventh, TResult>
    {
      /// <summary>
      /// Only this sequence is walked directly, once, by the outermost loop; the other six are read
      /// through the values returned by SequenceCasts.Cache.
      /// </summary>
      public IEnumerable<TFirst> first;
      public IEnumerable<TSecond> second;
      public IEnumerable<TThird> third;
      public IEnumerable<TFourth> fourth;
      public IEnumerable<TFifth> fifth;
      public IEnumerable<TSixth> sixth;
      public IEnumerable<TSeventh> seventh;
      public System.Func<TFirst, TSecond, TThird, TFourth, TFifth, TSixth, TSeventh, TResult> resultSelector;

      internal IEnumerable<TResult> Iterate()
      {
        IEnumerable<TSecond> secondCache;
        IEnumerable<TThird> thirdCache;
        IEnumerable<TFourth> fourthCache;
        IEnumerable<TFifth> fifthCache;
        IEnumerable<TSixth> sixthCache;
        IEnumerable<TSeventh> seventhCache;
        // These calls run at the first MoveNext rather than when Iterate is called, and the using
        // blocks dispose the results in reverse order when enumeration ends or is abandoned.
        using (DisposableCast.AsDisposable(secondCache = SequenceCasts.Cache(second)))
        using (DisposableCast.AsDisposable(thirdCache = SequenceCasts.Cache(third)))
        using (DisposableCast.AsDisposable(fourthCache = SequenceCasts.Cache(fourth)))
        using (DisposableCast.AsDisposable(fifthCache = SequenceCasts.Cache(fifth)))
        using (DisposableCast.AsDisposable(sixthCache = SequenceCasts.Cache(sixth)))
        using (DisposableCast.AsDisposable(seventhCache = SequenceCasts.Cache(seventh)))
        {
          foreach (TFirst item1 in first)
          {
            foreach (TSecond item2 in secondCache)
            {
              foreach (TThird item3 in thirdCache)
              {
                foreach (TFourth item4 in fourthCache)
                {
                  foreach (TFifth item5 in fifthCache)
                  {
                    foreach (TSixth item6 in sixthCache)
                    {
                      foreach (TSeventh item7 in seventhCache)
                      {
                        // The last sequence varies fastest; for example, 2 items in the first
                        // sequence and 3 in each of the others give 2×3⁶ = 1458 results, while any
                        // empty sequence gives none.
                        yield return resultSelector(item1, item2, item3, item4, item5, item6, item7);
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
    }
  }
}
