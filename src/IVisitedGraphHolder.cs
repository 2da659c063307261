/*
 * Adds a read-only VisitedGraph to IAlgorithmRun, and covariant TGraph lets a holder of a derived
 * graph type serve as a holder of its base type.
 */
namespace alleBex
{
    internal interface IVisitedGraphHolder<out TGraph> : IAlgorithmRun
    {
        [Tracked]
        TGraph VisitedGraph { get; }
    }
}
