/*
 * Defines the data a caller of PlaceSystemFamilyTypeDataBase needs for one system family type. It
 * supplies a category array, default parameter names, a display label and entries built from a
 * SystemTypeConfiguration. The arrays are created in the constructor and returned without copying.
 * DefaultParameters may be replaced later through its setter, while the categories stay fixed for
 * the object's lifetime.
 */
using DevExpress.XtraGrid.Columns;
using alleBex.Core.Revit.SystemFamilies;
using alleBex.Core.Revit.SystemFamilies.Forms;


using System.Collections.Generic;

using Autodesk.Revit.DB;



namespace alleBex
{

    internal sealed class PlaceTypeDataThree : PlaceSystemFamilyTypeDataBase
    {
        private readonly BuiltInCategory[] categories;
        private readonly System.Collections.Generic.List<GridColumn> valueStringColumns = new System.Collections.Generic.List<GridColumn>();

        private string[] defaultParameters;

        public PlaceTypeDataThree()
        {
            // The category array receives one value, at an index read from StateCodes.
            BuiltInCategory[] tagCategories = BuiltInCategoryArrayFactory.CreateArray(StateCodes.GetConstant(53696));
            tagCategories[StateCodes.GetConstant(53700)] = (BuiltInCategory)StateCodes.GetConstant(53704);
            categories = tagCategories;

            // Four names are stored: two resource strings and then two built-in parameter names
            // from ConnectorFilters.
            string[] parameters = StringArrayFactory.Create(StateCodes.GetConstant(53708));
            parameters[StateCodes.GetConstant(53712)] = ResourceStrings.Get(57258);
            parameters[StateCodes.GetConstant(53716)] = ResourceStrings.Get(20220);
            parameters[StateCodes.GetConstant(53720)] = ConnectorFilters.GetParameterName((BuiltInParameter)StateCodes.GetConstant(53724));
            parameters[StateCodes.GetConstant(53728)] = ConnectorFilters.GetParameterName((BuiltInParameter)StateCodes.GetConstant(53732));
            defaultParameters = parameters;
        }

        internal override BuiltInCategory[] Categories => categories;
        internal override string TypeLabel => SingletonHolder0206.GetName();
        /// <summary>
        /// This list is the same instance on every read, so columns added by a caller persist.
        /// </summary>
        internal override List<GridColumn> ColumnsToUseValueStringOn => valueStringColumns;

        internal override SystemTypeDataEntry[] GetTypeEntries(SystemTypeConfiguration configuration)
        {
            // All entry creation is left to InstanceHolder413, and nothing is stored here.
            return InstanceHolder413.CreateEntries(configuration);
        }

        internal override string[] DefaultParameters
        {
            get => defaultParameters;
            set => defaultParameters = value;
        }
    }
}
