namespace alleBex
{
    internal static class NodeMarker
    {
        internal static SheetIndexCommand.FilterPredicates Create() => new SheetIndexCommand.FilterPredicates();
    }
}
