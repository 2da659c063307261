using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace alleBex
{
    internal static partial class Sequences
    {
        public static bool Any<T>(IEnumerable<T> source) => source != null && source.Any();

        public static IEnumerable<T> AppendItem<T>(this IEnumerable<T> source, T item) => source.Concat(YieldSingle(item));

        public static IEnumerable<T> PrependItem<T>(this IEnumerable<T> source, T item) => YieldSingle(item).Concat(source);

        public static ReadOnlyCollection<T> AsReadOnly<T>(T[] items) => Array.AsReadOnly(items);

        public static T[] Cache<T>(IEnumerable<T> source) => source.ToArray();

        public static IEnumerable<T> Cast<T>(IEnumerable source) => source.Cast<T>();

        public static bool Contains<T>(T item, T[] items) => Array.IndexOf(items, item) >= 0;

        public static bool Evaluate<T>(IEnumerable<T> source, Func<T, bool> predicate) => source.All(predicate);

        public static T FirstOrDefault<T>(IEnumerable<T> source, T fallback) => FirstOrFallback(source, fallback);

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> source) => source == null || !source.Any();

        public static (double Min, double Max) MinMax(this IEnumerable<double> values)
        {
            double min = double.MaxValue;
            double max = double.MinValue;
            foreach (double value in values)
            {
                min = Math.Min(min, value);
                max = Math.Max(max, value);
            }
            return (min, max);
        }

        public static IEnumerable<T> Of<T>(T item) => YieldSingle(item);

        public static IEnumerable<T> Yield<T>(T item) => YieldSingle(item);

        public static IEnumerable<T> Wrap<T>(T item) => YieldSingle(item);

        public static IEnumerable<(T First, T Second)> PairWith<T>(this IEnumerable<T> first, IEnumerable<T> second) => CrossJoin(first, second);

        public static IEnumerable<(T First, T Second)> ZipPairs<T>(this IEnumerable<T> first, IEnumerable<T> second) => CrossJoin(first, second);

        public static IEnumerable<(TSource, TResult)> SelectManyPairs<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, IEnumerable<TResult>> selector) =>
            source.SelectMany(item => selector(item).Select(result => (item, result)));

        public static IEnumerable<T> ec6da8eae51303f689534836aaf9e7b0ad0<T>(IEnumerable<T> source) => source;

        public static HashSet<T> ToHashSet<T>(IEnumerable<T> source) => new HashSet<T>(source);

        public static void ReplaceWith<T>(this ICollection<T> target, IEnumerable<T> items)
        {
            target.Clear();
            foreach (T item in items)
            {
                target.Add(item);
            }
        }
    }
}
