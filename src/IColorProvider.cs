/*
 * Declares a lookup that returns a vertex's QuikGraph color.
 */
namespace alleBex
{
    /// <summary>
    /// Contravariant TVertex lets a provider for a base vertex type serve derived types.
    /// </summary>
    internal interface IColorProvider<in TVertex>
    {
        [Metadata]
        QuikGraph.GraphColor GetColor([Tracked] TVertex vertex);
    }
}
