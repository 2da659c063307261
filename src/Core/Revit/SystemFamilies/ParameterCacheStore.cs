using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.SystemFamilies
{
    /// <summary>
    /// The parameter values of one element, by parameter id, as a grid row shows them; an edit
    /// writes through to the element.
    /// </summary>
    internal sealed class ParameterCacheStore
    {
        private readonly Element element;
        private readonly Dictionary<ElementId, object> values = new Dictionary<ElementId, object>();

        public ParameterCacheStore(Element element)
        {
            this.element = element;
            Refresh();
        }

        public object GetColumnValue(ElementId parameterId) =>
            values.TryGetValue(parameterId, out object value) ? value : null;

        public bool IsParameterEditable(ElementId parameterId) =>
            Find(parameterId) is Parameter parameter && !parameter.IsReadOnly;

        /// <summary>
        /// Writes the value to the element's parameter; false when the parameter is missing,
        /// read-only or refuses the value.
        /// </summary>
        public bool ColumnCellValueChanging(ElementId parameterId, object value)
        {
            Parameter parameter = Find(parameterId);
            if (parameter == null || parameter.IsReadOnly)
                return false;
            bool set;
            switch (parameter.StorageType)
            {
                case StorageType.Double:
                    set = parameter.Set(System.Convert.ToDouble(value));
                    break;
                case StorageType.Integer:
                    set = parameter.Set(System.Convert.ToInt32(value));
                    break;
                case StorageType.ElementId:
                    set = value is ElementId id && parameter.Set(id);
                    break;
                default:
                    set = parameter.Set(value?.ToString());
                    break;
            }
            if (set)
                values[parameterId] = value;
            return set;
        }

        public void Refresh()
        {
            values.Clear();
            foreach (Parameter parameter in element.Parameters)
                values[parameter.Id] = ReadValue(parameter);
        }

        private Parameter Find(ElementId parameterId)
        {
            foreach (Parameter parameter in element.Parameters)
                if (parameter.Id == parameterId)
                    return parameter;
            return null;
        }

        private static object ReadValue(Parameter parameter)
        {
            switch (parameter.StorageType)
            {
                case StorageType.Double:
                    return parameter.AsDouble();
                case StorageType.Integer:
                    return parameter.AsInteger();
                case StorageType.ElementId:
                    return parameter.AsElementId();
                default:
                    return parameter.AsString();
            }
        }
    }
}
