using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class SequenceHelpers
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T item in source)
            {
                action(item);
            }
        }

        public static IEnumerable<T> DistinctBy<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            HashSet<TKey> seen = new HashSet<TKey>();
            return source.Where(item => seen.Add(keySelector(item)));
        }

        public static string Join<T>(IEnumerable<T> source, string separator) => string.Join(separator, source);

        public static string JoinToString<T>(this IEnumerable<T> source, string separator) => string.Join(separator, source);

        public static string JoinWith<T>(this IEnumerable<T> source, string separator) => string.Join(separator, source);

        public static IEnumerable<T> SortBy<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector) => source.OrderBy(keySelector);

        public static T FirstItem<T>(this IEnumerable<T> source) => source.First();

        public static T TakeFirst<T>(this IEnumerable<T> source) => source.FirstOrDefault();

        public static T FirstOrFallback<T>(this IEnumerable<T> source) => source.FirstOrDefault();

        /// <summary>
        /// Runs the action on each item as it is enumerated and passes the item on.
        /// </summary>
        public static IEnumerable<T> Peek<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T item in source)
            {
                action(item);
                yield return item;
            }
        }

        /// <summary>
        /// Keeps the results whose flag is true.
        /// </summary>
        public static IEnumerable<TResult> Choose<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, (bool, TResult)> chooser)
        {
            foreach (TSource item in source)
            {
                (bool chosen, TResult result) = chooser(item);
                if (chosen)
                {
                    yield return result;
                }
            }
        }

        public static IEnumerable<TResult> ZipWith<TFirst, TSecond, TResult>(this IEnumerable<TFirst> first, IEnumerable<TSecond> second, Func<TFirst, TSecond, TResult> selector) => first.Zip(second, selector);

        public static IEnumerable<TResult> CrossJoin<TFirst, TSecond, TResult>(this IEnumerable<TFirst> first, IEnumerable<TSecond> second, Func<TFirst, TSecond, TResult> selector)
        {
            List<TSecond> secondItems = second.ToList();
            return first.SelectMany(left => secondItems.Select(right => selector(left, right)));
        }

        /// <summary>
        /// Applies the selector to each pair of neighbouring items.
        /// </summary>
        public static IEnumerable<TResult> Pairwise<T, TResult>(this IEnumerable<T> source, Func<T, T, TResult> selector) => source.Zip(source.Skip(1), selector);

        /// <summary>
        /// The root and every item below it, depth first.
        /// </summary>
        public static IEnumerable<T> Traverse<T>(T root, Func<T, IEnumerable<T>> children)
        {
            Stack<T> pending = new Stack<T>();
            pending.Push(root);
            while (pending.Count > 0)
            {
                T item = pending.Pop();
                yield return item;
                foreach (T child in (children(item) ?? Enumerable.Empty<T>()).Reverse())
                {
                    pending.Push(child);
                }
            }
        }

        public static T[] Acquire<T>(IEnumerable<T> source) => source.ToArray();

        internal sealed class EnumeratorCache<T>
        {
            public static readonly EnumeratorCache<T> Instance = new EnumeratorCache<T>();

            public static Func<IEnumerable<T>, IEnumerator<T>> EnumeratorFunc;

            internal IEnumerator<T> GetEnumeratorOf(IEnumerable<T> source) => source.GetEnumerator();
        }
    }
}
