using Autodesk.Revit.DB;
using alleBex.Core.Revit.SystemFamilies;

namespace alleBex
{
    /// <summary>
    /// Reads and writes the parameter values of one element by parameter id, for grid cells.
    /// </summary>
    internal sealed class ValueGetter
    {
        private readonly ParameterCacheStore store;

        public ValueGetter(Element element)
        {
            store = new ParameterCacheStore(element);
        }

        public object GetValue(ElementId parameterId) => store.GetColumnValue(parameterId);

        public void SetValue(ElementId parameterId, object value) => store.ColumnCellValueChanging(parameterId, value);
    }
}
