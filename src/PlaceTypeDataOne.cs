/*
 * Holds the settings for one kind of system family type behind the PlaceSystemFamilyTypeDataBase
 * members. These are a category array, a list of default parameter names, a label and an entry
 * factory. The constructor writes every array slot it uses by index. The properties then return
 * the stored objects directly, so the arrays and the column list are shared with whoever reads
 * them. Of the sibling profiles in this document, this one has the longest default parameter list,
 * tied with PlaceTypeDataTwo.
 */
using DevExpress.XtraGrid.Columns;
using alleBex.Core.Revit.SystemFamilies;
using alleBex.Core.Revit.SystemFamilies.Forms;


using System.Collections.Generic;

using Autodesk.Revit.DB;



namespace alleBex
{

    internal sealed class PlaceTypeDataOne : PlaceSystemFamilyTypeDataBase
    {
        private readonly BuiltInCategory[] categories;
        private readonly System.Collections.Generic.List<GridColumn> valueStringColumns = new System.Collections.Generic.List<GridColumn>();

        private string[] defaultParameters;

        public PlaceTypeDataOne()
        {
            // A single category slot is set, at an index taken from StateCodes.
            BuiltInCategory[] tagCategories = BuiltInCategoryArrayFactory.CreateArray(StateCodes.GetConstant(53584));
            tagCategories[StateCodes.GetConstant(53588)] = (BuiltInCategory)StateCodes.GetConstant(53592);
            categories = tagCategories;

            // The six names are two resource strings followed by four built-in parameter names.
            string[] parameters = StringArrayFactory.Create(StateCodes.GetConstant(53596));
            parameters[StateCodes.GetConstant(53600)] = ResourceStrings.Get(57258);
            parameters[StateCodes.GetConstant(53604)] = ResourceStrings.Get(20220);
            parameters[StateCodes.GetConstant(53608)] = ConnectorFilters.GetParameterName((BuiltInParameter)StateCodes.GetConstant(53612));
            parameters[StateCodes.GetConstant(53616)] = ConnectorFilters.GetParameterName((BuiltInParameter)StateCodes.GetConstant(53620));
            parameters[StateCodes.GetConstant(53624)] = ConnectorFilters.GetParameterName((BuiltInParameter)StateCodes.GetConstant(53628));
            parameters[StateCodes.GetConstant(53632)] = ConnectorFilters.GetParameterName((BuiltInParameter)StateCodes.GetConstant(53636));
            defaultParameters = parameters;
        }

        internal override BuiltInCategory[] Categories => categories;
        internal override string TypeLabel => TypeConverterSlot.GetName();
        /// <summary>
        /// The list starts empty. Callers can add columns to it because the same instance is handed
        /// out each time.
        /// </summary>
        internal override List<GridColumn> ColumnsToUseValueStringOn => valueStringColumns;

        internal override SystemTypeDataEntry[] GetTypeEntries(SystemTypeConfiguration configuration)
        {
            return InstanceHolder272.CreateEntries(configuration);
        }

        internal override string[] DefaultParameters
        {
            get => defaultParameters;
            // The setter swaps in a new array reference; the old array is not copied or merged.
            set => defaultParameters = value;
        }
    }
}
