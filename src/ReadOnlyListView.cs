/*
 * Gives a counted, indexable read-only view over a sequence without copying it when it already
 * implements IList<T> or IReadOnlyList<T>. Other sequences are copied into a List<T> first.
 * ReadOnlyListView holds one of two references and forwards Count and the indexer to whichever is
 * set. TryAsCollectionView does the same type test for the collection interfaces and returns null
 * on no match.
 */
#nullable enable
namespace alleBex
{
    internal static class CollectionViewExtensions
    {
        /// <summary>
        /// ICollection&lt;T&gt; is tested first, so a type implementing both interfaces, such as
        /// List&lt;T&gt;, uses the ICollection&lt;T&gt; constructor. Returning null instead of
        /// enumerating leaves buffering to the caller.
        /// </summary>
        public static CollectionAdapter<T>? TryAsCollectionView<T>(this global::System.Collections.Generic.IEnumerable<T> source)
        {
            if (source == null)
                throw ExceptionFactory3.Create(ResourceStrings.GetString(340280));
            if (source is global::System.Collections.Generic.ICollection<T> collection)
                return new CollectionAdapter<T>(collection);
            if (source is global::System.Collections.Generic.IReadOnlyCollection<T> readOnlyCollection)
                return new CollectionAdapter<T>(readOnlyCollection);
            return null;
        }
    }
    internal static class DebugChecks
    {
        /// <summary>
        /// Calls compile only when DEBUG is defined, and DoesNotReturnIf(false) lets nullable
        /// analysis treat the condition as true after the call.
        /// </summary>
        [global::System.Diagnostics.ConditionalAttribute("DEBUG")]
        public static void Assert([DoesNotReturnIf(false)] bool condition, [CallerArgumentExpression("condition")] string? message = null)
        {
        }
    }
    /// <summary>
    /// Either constructor sets exactly one field; default(ReadOnlyListView&lt;T&gt;) leaves both
    /// null.
    /// </summary>
    internal readonly struct ReadOnlyListView<T>
    {
        private readonly global::System.Collections.Generic.IList<T>? list;
        private readonly global::System.Collections.Generic.IReadOnlyList<T>? readOnlyList;

        public ReadOnlyListView(global::System.Collections.Generic.IList<T> list)
        {
            this.list = list ?? throw new global::System.ArgumentNullException(ResourceStrings.GetString(343168));
            readOnlyList = null;
        }
        public ReadOnlyListView(global::System.Collections.Generic.IReadOnlyList<T> list)
        {
            this.list = null;
            readOnlyList = list ?? throw new global::System.ArgumentNullException(ResourceStrings.GetString(343168));
        }
        public int Count
        {
            get
            {
                if (list != null)
                    return list.Count;
                // When both fields are null, as in a default instance, the count comes from
                // StateCodes instead of a collection.
                return readOnlyList?.Count ?? StateCodes.GetValue(89468);
            }
        }
        public T this[int index]
        {
            get
            {
                if (list != null)
                    return list[index];
                // Only a default instance reaches this throw.
                if (readOnlyList == null)
                    throw ThrowHelper.Create(ResourceStrings.GetString(273155));
                return readOnlyList[index];
            }
        }
    }
    internal static class ReadOnlyListExtensions
    {
        public static ReadOnlyListView<T> AsReadOnlyListView<T>(this global::System.Collections.Generic.List<T> list)
        {
            // The cast is needed because List<T> implements both IList<T> and IReadOnlyList<T>,
            // which would make the constructor call ambiguous.
            return new ReadOnlyListView<T>((global::System.Collections.Generic.IList<T>)list);
        }
        public static ReadOnlyListView<T> ToReadOnlyListView<T>(this global::System.Collections.Generic.IEnumerable<T> source)
        {
            // Only sequences without a list interface are enumerated and copied.
            return source.TryAsReadOnlyListView() ?? global::System.Linq.Enumerable.ToList(source).AsReadOnlyListView();
        }
        public static ReadOnlyListView<T>? TryAsReadOnlyListView<T>(this global::System.Collections.Generic.IEnumerable<T> source)
        {
            if (source == null)
                throw ExceptionFactory3.Create(ResourceStrings.GetString(340280));
            // A T[] matches both interfaces and lands in the IList<T> field.
            if (source is global::System.Collections.Generic.IList<T> list)
                return new ReadOnlyListView<T>(list);
            if (source is global::System.Collections.Generic.IReadOnlyList<T> readOnlyList)
                return new ReadOnlyListView<T>(readOnlyList);
            return null;
        }
    }
}
