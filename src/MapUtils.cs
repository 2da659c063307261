/*
 * Declares sealed marker classes, each exposing one static field of its own type, and an edge
 * interface that adds integer source and target terminals to IEndpoints.
 */
namespace alleBex
{
    internal sealed class Origin2
    {
        internal static readonly Origin2 Instance;
    }
    internal sealed class Sentinel9
    {
        internal static readonly Sentinel9 Instance;
    }
    internal sealed class Blank2
    {
        internal static readonly Blank2 Instance;
    }
    /// <summary>
    /// Because T is covariant, an edge over a derived type can be used where an edge over its base
    /// type is expected.
    /// </summary>
    internal interface IRoutedEdge<out T> : IEndpoints<T>
    {
        int SourceTerminal { get; }

        int TargetTerminal { get; }
    }
    internal sealed class Marker5
    {
        protected internal static readonly Marker5 Default;
    }
    internal sealed class Tag2
    {
        protected internal static readonly Tag2 Default;
    }
    internal sealed class Placeholder5
    {
        internal static readonly Placeholder5 Instance;
    }
    internal sealed class Stub4
    {
        protected internal static readonly Stub4 Default;
    }
}
