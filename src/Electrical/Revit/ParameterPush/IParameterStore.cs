namespace alleBex.Electrical.Revit.ParameterPush
{
    /// <summary>
    /// A worksheet of rows and columns that parameter values are written to and read from.
    /// </summary>
    internal interface IParameterStore
    {
        void setValue(int row, int column, object value);

        T getValue<T>(int row, int column);

        void SetCellValue(int row, int column, object value);

        T GetCellValue<T>(int row, int column);

        int GetLastDataRow(int column);
    }
}
