/*
 * Extension helpers over sequences that project items to keys, text or grouped arrays, form all
 * pairs of two sequences, and filter by membership or by a predicate with a side action. Some of
 * them take their index, comparison or rounding values from StateCodes instead of literals.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex {
  internal static partial class Sequences {
    public static IEnumerable<(TKey Key, int Index)> SelectKeyWithIndex<TItem, TKey>(this IEnumerable<TItem> items, Func<TItem, TKey> keySelector, Func<TItem, bool> predicate) where TItem : class where TKey : IEquatable<TKey> {
      return items.Select(delegate(TItem item, int index) {
        TKey key = keySelector(item);
        // When the predicate holds, the item's position is replaced by a StateCodes value, so the
        // index is not a reliable position for those items.
        return (key, predicate(item) ? StateCodes.GetConstant(136552) : index);
      });
    }

    public static IEnumerable<(T First, T Second)> CrossJoin<T>(this IEnumerable<T> first, IEnumerable<T> second) {
      List<T> firstItems = first.ToList();
      // When both arguments are the same sequence object, it is enumerated only once and its list
      // is copied.
      List<T> secondItems = ((first == second) ? firstItems.ToList() : second.ToList());
      // The pairs are ordered by the left item first, so 2 and 3 items give 6 pairs.
      foreach (T left in firstItems) {
        foreach (T right in secondItems) {
          yield return (First: left, Second: right);
        }
      }
    }

    public static IEnumerable<T> WithFallback<T>(this IEnumerable<T> items, T fallback) where T : class {
      return items.Select((T item) => item ?? fallback);
    }

    public static Func<TKey, TResult> ConstantSelector<TKey, TResult>(TResult result) {
      return (TKey key) => result;
    }

    public static IEnumerable<TResult[]> GroupValues<T, TKey, TResult>(this IEnumerable<T> source, Func<T, TKey> keySelector, Func<T, TResult> valueSelector) {
      // GroupBy keeps the order in which keys first appear, so keys a, b, a give two arrays: the a
      // values and then the b value.
      return source.GroupBy(keySelector).Select((IGrouping<TKey, T> group) => group.Select(valueSelector).ToArray());
    }

    public static IEnumerable<string> SelectText<T>(this IEnumerable<T> items, Func<T, string> selector, bool normalize) {
      return items.Select(delegate(T item) {
        string text = selector(item) ?? "";
        return normalize ? Umber.NormalizeText(text) : text;
      });
    }

    public static IEnumerable<T> WhereContainedIn<T>(this IEnumerable<T> items, IEnumerable<T> candidates) {
      return items.Where((T item) => IsContainedIn(item, candidates));
    }

    public static IEnumerable<T> Excluding<T>(this IEnumerable<T> items, IEnumerable<T> candidates) {
      return items.Where((T item) => (IsContainedIn(item, candidates) ? 1 : 0) == StateCodes.GetConstant(136556));
    }

    /// <summary>
    /// This runs lazily, so the action fires only during enumeration, and matching items go to the
    /// action instead of the output.
    /// </summary>
    public static IEnumerable<T> FilterWithAction<T>(this IEnumerable<T> source, Func<T, bool> predicate, Action<T> action) {
      using IEnumerator<T> enumerator = source.GetEnumerator();
      while (enumerator.MoveNext()) {
        T item = enumerator.Current;
        if (predicate(item)) {
          action(item);
        } else {
          yield return item;
        }
      }
    }

    public static double AverageDelta(this IEnumerable<double> source, double offset) {
      // Enumerable.Average throws on an empty source.
      return source.Average((double value) => ConstantHolder129.RoundValue(value - offset, StateCodes.GetDouble(136560)));
    }
  }
}
