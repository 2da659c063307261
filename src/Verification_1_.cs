/*
 * Declares a generic contract for a collection of items, together with several sealed holder
 * classes that each expose a single static field. One holder also supplies a selector that reduces
 * a point-distance pair to its distance value.
 */
namespace alleBex
{
    /// <summary>
    /// Implementations expose a count, a membership test, a way to add items, Take and Peek for
    /// reading single items, and a copy of the contents as an array.
    /// </summary>
    internal interface IItemQueue<T>
    {
        [Metadata]
        bool Contains(T item);
        void Add(T item);

        int Count { get; }
        T Take();

        [Metadata]
        T Peek();

        [Tracked]
        [Metadata]
        T[] ToArray();
    }

    internal sealed class QueueAnchor { internal static readonly QueueAnchor Instance; }
    internal sealed class DefaultAnchorOne { protected internal static readonly DefaultAnchorOne Default; }
    internal sealed class StoreAnchor { internal static readonly StoreAnchor Instance; }
    internal sealed class DefaultAnchorTwo { protected internal static readonly DefaultAnchorTwo Default; }
    internal sealed class CacheAnchor { internal static readonly CacheAnchor Instance; }
    internal sealed class DefaultAnchorThree { protected internal static readonly DefaultAnchorThree Default; }
    /// <summary>
    /// Returns only the Distance of the pair and discards the Revit point, so it can serve as a key
    /// or value selector over point-distance pairs.
    /// </summary>
    internal sealed class DefaultAnchorFour { protected internal static readonly DefaultAnchorFour Default; internal static double Invoke(PointDistancePair<Autodesk.Revit.DB.Point, double> pair) => pair.Distance; }
    internal sealed class RegistryAnchor { internal static readonly RegistryAnchor Instance; }
    internal sealed class ScopeAnchor { internal static readonly ScopeAnchor Instance; }
    internal sealed class DefaultAnchorFive { protected internal static readonly DefaultAnchorFive Default; }
}
