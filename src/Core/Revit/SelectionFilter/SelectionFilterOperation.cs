namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// A logical operator node of a selection filter's rule tree.
    /// </summary>
    public class SelectionFilterOperation
    {
        private static int lastId;

        public SelectionFilterOperation(SelectionFilterOperationType type, SelectionFilter filter, int parentId)
        {
            Id = ++lastId;
            Type = type;
            Filter = filter;
            ParentId = parentId;
        }

        public int Id { get; }

        public SelectionFilterOperationType Type { get; }

        public SelectionFilter Filter { get; }

        public int ParentId { get; }

        public bool IsEnabled { get; set; } = true;

        public SelectionFilterOperand Operand { get; set; }
    }
}
