/*
 * Defines the shared shape of the data behind placing system family types. It provides a bindable
 * row list and a static set of built-in parameters to ignore. Each subclass supplies its
 * categories, a type label, the grid columns shown as value strings, default parameters, and the
 * type entries taken from a configuration.
 */
using Autodesk.Revit.DB;
using DevExpress.XtraGrid.Columns;
using System.Collections.Generic;
using System.ComponentModel;

namespace alleBex.Core.Revit.SystemFamilies.Forms;

internal abstract class PlaceSystemFamilyTypeDataBase
{
    protected PlaceSystemFamilyTypeDataBase()
    {
        // The rows can be added to and removed through binding, the same settings
        // FamilyPlacementControl gives its own list.
        var list = new BindingList<ElementTypeViewData>();
        list.AllowNew = true;
        list.AllowRemove = true;
        this.Data = list;
    }

    internal BindingList<ElementTypeViewData> Data { get; }

    /// <summary>
    /// Static, so a single set is shared by every subclass and every instance.
    /// </summary>
    public static HashSet<BuiltInParameter> ParametersToIgnore { get; } = new HashSet<BuiltInParameter>
    {
        BuiltInParameter.ALL_MODEL_MARK,
        BuiltInParameter.SYMBOL_ID_PARAM,
        BuiltInParameter.ALL_MODEL_FAMILY_NAME,
        BuiltInParameter.ALL_MODEL_TYPE_NAME,
        BuiltInParameter.ALL_MODEL_TYPE_COMMENTS,
        BuiltInParameter.ALL_MODEL_MANUFACTURER,
        BuiltInParameter.WINDOW_ASSEMBLY_CODE
    };
    internal abstract BuiltInCategory[] Categories { get; }

    internal abstract string TypeLabel { get; }

    internal abstract List<GridColumn> ColumnsToUseValueStringOn { get; }

    internal abstract SystemTypeDataEntry[] GetTypeEntries(SystemTypeConfiguration loadedtypes);

    internal abstract string[] DefaultParameters { get; set; }
}
