/*
 * Declares eight sealed holder classes, each exposing one static readonly Instance field of its
 * own type, plus an interface for a keyed map that raises events when items are added or removed.
 */
namespace alleBex
{
    internal sealed class InstanceHolder3
    {
        /// <summary>
        /// Because the class is sealed, protected internal here grants no more access than
        /// internal.
        /// </summary>
        protected internal static readonly InstanceHolder3 Instance;
    }

    /// <summary>
    /// TValue is covariant, so a map with a derived value type can stand in for one with its base
    /// type; each value must implement IEndpoints over the same TKey.
    /// </summary>
    internal interface IObservableMap<TKey, out TValue>
        where TValue : IEndpoints<TKey>
    {
        event EdgeHandler<TKey, TValue> ItemAdded;
        event EdgeCallback<TKey, TValue> ItemRemoved;
    }

    internal sealed class CacheKeyHolder
    {
        /// <summary>
        /// The field has no initializer and the class has no static constructor, so it keeps its
        /// default null.
        /// </summary>
        internal static readonly CacheKeyHolder Instance;
    }

    internal sealed class SessionHolder
    {
        internal static readonly SessionHolder Instance;
    }

    internal sealed class TokenHolder2
    {
        internal static readonly TokenHolder2 Instance;
    }

    internal sealed class ConfigHolder2
    {
        internal static readonly ConfigHolder2 Instance;
    }

    internal sealed class LoggerHolder3
    {
        protected internal static readonly LoggerHolder3 Instance;
    }

    internal sealed class ClockHolder2
    {
        internal static readonly ClockHolder2 Instance;
    }

    internal sealed class QueueHolder2
    {
        internal static readonly QueueHolder2 Instance;
    }
}
