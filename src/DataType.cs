namespace alleBex
{
    /// <summary>
    /// The kind of value a column or field holds.
    /// </summary>
    public enum DataType
    {
        Text = 0,
        Integer = 1,
        Decimal = 2,
        Real = 3,
        ElementId = 4,
        DateTime = 5,
    }
}
