/*
 * Supplies one fixed profile through the PlaceSystemFamilyTypeDataBase overrides: the Revit
 * categories, the default parameter names, a display label and the type entries. The constructor
 * builds both arrays once. The properties then return those same array and list instances, not
 * copies, so a caller's change is seen by every later reader.
 */
using DevExpress.XtraGrid.Columns;
using alleBex.Core.Revit.SystemFamilies;
using alleBex.Core.Revit.SystemFamilies.Forms;


using System.Collections.Generic;

using Autodesk.Revit.DB;



namespace alleBex
{

    internal sealed class PlaceTypeDataFive : PlaceSystemFamilyTypeDataBase
    {
        private readonly BuiltInCategory[] categories;
        private readonly System.Collections.Generic.List<GridColumn> valueStringColumns = new System.Collections.Generic.List<GridColumn>();

        private string[] defaultParameters;

        public PlaceTypeDataFive()
        {
            // Only one slot is assigned here, and both its index and its category come from
            // StateCodes lookups.
            BuiltInCategory[] tagCategories = BuiltInCategoryArrayFactory.CreateArray(StateCodes.GetConstant(53776));
            tagCategories[StateCodes.GetConstant(53780)] = (BuiltInCategory)StateCodes.GetConstant(53784);
            categories = tagCategories;

            // The defaults are two resource strings followed by the name of one built-in
            // parameter, which ConnectorFilters resolves.
            string[] parameters = StringArrayFactory.Create(StateCodes.GetConstant(53788));
            parameters[StateCodes.GetConstant(53792)] = ResourceStrings.Get(57258);
            parameters[StateCodes.GetConstant(53796)] = ResourceStrings.Get(20220);
            parameters[StateCodes.GetConstant(53800)] = ConnectorFilters.GetParameterName((BuiltInParameter)StateCodes.GetConstant(53804));
            defaultParameters = parameters;
        }

        internal override BuiltInCategory[] Categories => categories;
        /// <summary>
        /// The label is fetched again on every read and is not cached in this instance.
        /// </summary>
        internal override string TypeLabel => SpellChecker3.GetName();
        internal override List<GridColumn> ColumnsToUseValueStringOn => valueStringColumns;

        internal override SystemTypeDataEntry[] GetTypeEntries(SystemTypeConfiguration configuration)
        {
            // The configuration is passed on unchanged, and the returned array is not stored here.
            return EntryHolder.CreateEntries(configuration);
        }

        internal override string[] DefaultParameters
        {
            get => defaultParameters;
            set => defaultParameters = value;
        }
    }
}
