namespace alleBex.Core.Revit.UI
{
    /// <summary>
    /// A row of a tree list: its id, and whether it is a group row rather than an item.
    /// </summary>
    internal abstract class TreeListNodeBase
    {
        public int Id { get; set; }

        public bool IsGroup { get; set; }
    }
}
