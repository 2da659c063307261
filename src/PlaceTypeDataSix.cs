/*
 * Provides a fixed profile for one system family type through the PlaceSystemFamilyTypeDataBase
 * overrides: one category, three default parameter names, a label and an entry factory. The values
 * are computed once in the constructor. After that, the getters return the stored instances, so
 * any change a caller makes to them reaches every later reader of the same object.
 */
using DevExpress.XtraGrid.Columns;
using alleBex.Core.Revit.SystemFamilies;
using alleBex.Core.Revit.SystemFamilies.Forms;


using System.Collections.Generic;

using Autodesk.Revit.DB;



namespace alleBex
{

    internal sealed class PlaceTypeDataSix : PlaceSystemFamilyTypeDataBase
    {
        private readonly BuiltInCategory[] categories;
        private readonly System.Collections.Generic.List<GridColumn> valueStringColumns = new System.Collections.Generic.List<GridColumn>();

        private string[] defaultParameters;

        public PlaceTypeDataSix()
        {
            // One category is stored, and its array index is a StateCodes lookup rather than a
            // literal.
            BuiltInCategory[] tagCategories = BuiltInCategoryArrayFactory.CreateArray(StateCodes.GetConstant(53808));
            tagCategories[StateCodes.GetConstant(53812)] = (BuiltInCategory)StateCodes.GetConstant(53816);
            categories = tagCategories;

            // Three slots are filled: two resource strings and one built-in parameter name.
            string[] parameters = StringArrayFactory.Create(StateCodes.GetConstant(53820));
            parameters[StateCodes.GetConstant(53824)] = ResourceStrings.Get(57258);
            parameters[StateCodes.GetConstant(53828)] = ResourceStrings.Get(20220);
            parameters[StateCodes.GetConstant(53832)] = ConnectorFilters.GetParameterName((BuiltInParameter)StateCodes.GetConstant(53836));
            defaultParameters = parameters;
        }

        internal override BuiltInCategory[] Categories => categories;
        /// <summary>
        /// The label is fetched from Amber2 on each access.
        /// </summary>
        internal override string TypeLabel => Amber2.GetName();
        internal override List<GridColumn> ColumnsToUseValueStringOn => valueStringColumns;

        internal override SystemTypeDataEntry[] GetTypeEntries(SystemTypeConfiguration configuration)
        {
            // The configuration goes straight through, and the result is returned unchanged.
            return SingletonHolder0757.CreateEntries(configuration);
        }

        internal override string[] DefaultParameters
        {
            get => defaultParameters;
            set => defaultParameters = value;
        }
    }
}
