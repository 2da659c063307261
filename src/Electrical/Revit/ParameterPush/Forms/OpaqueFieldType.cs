using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex.Electrical.Revit.ParameterPush.Forms
{
    /// <summary>
    /// A worksheet held in memory: its cells' values by row and column.
    /// </summary>
    internal sealed class OpaqueFieldType : IParameterStore
    {
        private readonly Dictionary<(int Row, int Column), object> cells = new Dictionary<(int Row, int Column), object>();

        public void SetValue(int row, int column, object value) => cells[(row, column)] = value;

        public void setValue(int row, int column, object value) => SetValue(row, column, value);

        public void SetCellValue(int row, int column, object value) => SetValue(row, column, value);

        /// <summary>
        /// The cell's value as T; an empty cell gives T's default.
        /// </summary>
        public T GetCellValue<T>(int row, int column) =>
            cells.TryGetValue((row, column), out object value) && value != null ? (T)Convert.ChangeType(value, typeof(T)) : default;

        public T getValue<T>(int row, int column) => GetCellValue<T>(row, column);

        /// <summary>
        /// The last row holding a value in the column; 0 when it holds none.
        /// </summary>
        public int GetLastDataRow(int column) =>
            cells.Where(cell => cell.Key.Column == column && cell.Value != null).Select(cell => cell.Key.Row).DefaultIfEmpty().Max();
    }
}
