/*
 * Describes one kind of system family type to code that works through
 * PlaceSystemFamilyTypeDataBase. It gives the categories the type applies to, the parameter names
 * shown by default, a label, and how entries are made from a configuration. Both arrays are filled
 * in the constructor and kept for the object's life. DefaultParameters can later be replaced as a
 * whole through its setter.
 */
using DevExpress.XtraGrid.Columns;
using alleBex.Core.Revit.SystemFamilies;
using alleBex.Core.Revit.SystemFamilies.Forms;


using System.Collections.Generic;

using Autodesk.Revit.DB;



namespace alleBex
{

    internal sealed class PlaceTypeDataFour : PlaceSystemFamilyTypeDataBase
    {
        private readonly BuiltInCategory[] categories;
        private readonly System.Collections.Generic.List<GridColumn> valueStringColumns = new System.Collections.Generic.List<GridColumn>();

        private string[] defaultParameters;

        public PlaceTypeDataFour()
        {
            // Unlike the single-category variants, this profile assigns two category slots, each
            // at an index looked up from StateCodes.
            BuiltInCategory[] tagCategories = BuiltInCategoryArrayFactory.CreateArray(StateCodes.GetConstant(53736));
            tagCategories[StateCodes.GetConstant(53740)] = (BuiltInCategory)StateCodes.GetConstant(53744);
            tagCategories[StateCodes.GetConstant(53748)] = (BuiltInCategory)StateCodes.GetConstant(53752);
            categories = tagCategories;

            // Three names are stored: two resource strings and one parameter name produced by
            // ConnectorFilters.
            string[] parameters = StringArrayFactory.Create(StateCodes.GetConstant(53756));
            parameters[StateCodes.GetConstant(53760)] = ResourceStrings.Get(57258);
            parameters[StateCodes.GetConstant(53764)] = ResourceStrings.Get(20220);
            parameters[StateCodes.GetConstant(53768)] = ConnectorFilters.GetParameterName((BuiltInParameter)StateCodes.GetConstant(53772));
            defaultParameters = parameters;
        }

        internal override BuiltInCategory[] Categories => categories;
        internal override string TypeLabel => StaticHolder0346.GetName();
        /// <summary>
        /// The list starts empty and is never reassigned, so anything added by a caller persists
        /// for this instance.
        /// </summary>
        internal override List<GridColumn> ColumnsToUseValueStringOn => valueStringColumns;

        internal override SystemTypeDataEntry[] GetTypeEntries(SystemTypeConfiguration configuration)
        {
            // Entry creation is delegated entirely, with nothing added here.
            return SingletonHolder0692.CreateEntries(configuration);
        }

        internal override string[] DefaultParameters
        {
            get => defaultParameters;
            set => defaultParameters = value;
        }
    }
}
