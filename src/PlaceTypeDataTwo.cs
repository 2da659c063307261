/*
 * Supplies one system family type's placement data behind the PlaceSystemFamilyTypeDataBase
 * members: a single category, six default parameter names, a label and an entry factory.
 * Everything except the label and the entries is built once in the constructor. The stored arrays
 * and list are then returned by reference on each read. Only DefaultParameters can be reassigned
 * afterward, through its setter.
 */
using DevExpress.XtraGrid.Columns;
using alleBex.Core.Revit.SystemFamilies;
using alleBex.Core.Revit.SystemFamilies.Forms;


using System.Collections.Generic;

using Autodesk.Revit.DB;



namespace alleBex
{

    internal sealed class PlaceTypeDataTwo : PlaceSystemFamilyTypeDataBase
    {
        private readonly BuiltInCategory[] categories;
        private readonly System.Collections.Generic.List<GridColumn> valueStringColumns = new System.Collections.Generic.List<GridColumn>();

        private string[] defaultParameters;

        public PlaceTypeDataTwo()
        {
            // A single category slot is filled, with both its position and its value looked up
            // from StateCodes.
            BuiltInCategory[] tagCategories = BuiltInCategoryArrayFactory.CreateArray(StateCodes.GetConstant(53640));
            tagCategories[StateCodes.GetConstant(53644)] = (BuiltInCategory)StateCodes.GetConstant(53648);
            categories = tagCategories;

            // The defaults are two resource strings followed by four built-in parameter names, six
            // slots in all.
            string[] parameters = StringArrayFactory.Create(StateCodes.GetConstant(53652));
            parameters[StateCodes.GetConstant(53656)] = ResourceStrings.Get(57258);
            parameters[StateCodes.GetConstant(53660)] = ResourceStrings.Get(20220);
            parameters[StateCodes.GetConstant(53664)] = ConnectorFilters.GetParameterName((BuiltInParameter)StateCodes.GetConstant(53668));
            parameters[StateCodes.GetConstant(53672)] = ConnectorFilters.GetParameterName((BuiltInParameter)StateCodes.GetConstant(53676));
            parameters[StateCodes.GetConstant(53680)] = ConnectorFilters.GetParameterName((BuiltInParameter)StateCodes.GetConstant(53684));
            parameters[StateCodes.GetConstant(53688)] = ConnectorFilters.GetParameterName((BuiltInParameter)StateCodes.GetConstant(53692));
            defaultParameters = parameters;
        }

        internal override BuiltInCategory[] Categories => categories;
        /// <summary>
        /// Read fresh from TypeNameSource on every access.
        /// </summary>
        internal override string TypeLabel => TypeNameSource.GetName();
        internal override List<GridColumn> ColumnsToUseValueStringOn => valueStringColumns;

        internal override SystemTypeDataEntry[] GetTypeEntries(SystemTypeConfiguration configuration)
        {
            // The configuration is passed through unchanged to SelfHolder051.
            return SelfHolder051.CreateEntries(configuration);
        }

        internal override string[] DefaultParameters
        {
            get => defaultParameters;
            // Assigning here replaces the whole array reference for later readers.
            set => defaultParameters = value;
        }
    }
}
