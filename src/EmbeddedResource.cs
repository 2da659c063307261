/*
 * Declares classes that each expose a static readonly field of their own type, an event delegate
 * raised by a visited-graph holder, format strings for printing graph links, and a helper that
 * reads a ribbon's tabs.
 */
using System; 

namespace alleBex 
{
    internal sealed class Sentinel10
    {
        internal static readonly Sentinel10 Instance;
    }
    /// <summary>
    /// The contravariant TVertex lets a handler written for a base vertex type serve holders of
    /// derived vertex types.
    /// </summary>
    internal delegate void ItemEventHandler<in TVertex>([Tracked] IVisitedGraphHolder<TVertex> sender, [Tracked] EventArgs args);
    internal static class LinkFormats
    {
        [Tracked]
        public const string DirectedFormat = "{0} -> {1}";
        [Tracked]
        public const string DirectedLabeledEndsFormat = "{0} ({1}) -> {2} ({3})";
        /// <summary>
        /// Formatting "a", "b" and "w" with this gives "a -&gt; b (w)"; the labeled-ends form
        /// instead pairs each endpoint with its own label.
        /// </summary>
        [Tracked]
        public const string DirectedLabelFormat = "{0} -> {1} ({2})";
        [Tracked]
        public const string UndirectedFormat = "{0} <-> {1}";
        [Tracked]
        public const string UndirectedLabelFormat = "{0} <-> {1} ({2})";
    }
    internal sealed class Marker6 
    {
        internal static readonly Marker6 Instance;
    }
    internal sealed class Placeholder6
    {
        internal static readonly Placeholder6 Instance;
    }
    internal sealed class Anchor3 {
        protected internal static readonly Anchor3 Default;

        internal static System.Collections.Generic.IEnumerable<Autodesk.Windows.RibbonTab> Invoke(Autodesk.Windows.RibbonControl ribbon) => ribbon.Tabs;
    }
    internal sealed class Terminal2
    {
        internal static readonly Terminal2 Instance;
    }
}
