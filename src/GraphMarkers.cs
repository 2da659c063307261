/*
 * Declares nine sealed marker classes with no data, methods or explicit constructors; each
 * declares exactly one static readonly field whose type is its own class, so the field can hold
 * only that class.
 */
namespace alleBex
{
    internal sealed class VertexMarker {
        protected internal static readonly VertexMarker Instance;
    }
    internal sealed class EdgeMarker2 {
        /// <summary>
        /// Three fields, on the edge, cycle and weight markers, are named DefaultInstance and are
        /// plain internal; the other six are named Instance and are protected internal.
        /// </summary>
        internal static readonly EdgeMarker2 DefaultInstance;
    }
    internal sealed class PathMarker2 {
        protected internal static readonly PathMarker2 Instance;
    }
    internal sealed class CycleMarker2 {
        internal static readonly CycleMarker2 DefaultInstance;
    }
    internal sealed class ColorMarker {
        protected internal static readonly ColorMarker Instance;
    }
    internal sealed class LabelMarker {
        protected internal static readonly LabelMarker Instance;
    }
    internal sealed class WeightMarker {
        internal static readonly WeightMarker DefaultInstance;
    }
    internal sealed class FlowMarker2 {
        protected internal static readonly FlowMarker2 Instance;
    }
    internal sealed class TreeMarker2 {
        protected internal static readonly TreeMarker2 Instance;
    }
}
