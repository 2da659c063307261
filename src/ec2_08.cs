/*
 * Defines a two-item handler delegate that is contravariant in its item type and marks both items
 * NotNull.
 */
namespace alleBex;

internal delegate void EdgeHandler<TGraphEdge, in TGraphItem>(
    [NotNull] TGraphItem edge,
    [NotNull] TGraphItem targetEdge
) where TGraphItem : IEndpoints<TGraphEdge>;
