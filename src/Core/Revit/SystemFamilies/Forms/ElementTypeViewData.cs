/*
 * Holds the grid row data for one system family type entry, reading family, display and group
 * names from the wrapped SystemTypeDataEntry. The virtual members return empty or default values
 * (blank type name, null parameter values, every parameter editable, every write accepted), and
 * LoadedTypeViewData overrides them with data from a loaded ElementType. A new row starts with no
 * ElementType and a ChangeTracker set to RolledBack.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.SystemFamilies.Forms;

internal class ElementTypeViewData : ExportSetting
{
    internal ElementTypeViewData(SystemTypeDataEntry systemTypeData)
    {
        // The tracker is moved to RolledBack straight away, the same state
        // LoadedTypeViewData.Refresh resets its tracker to after reloading.
        this.StatusInfo = new ChangeTracker(@default: true, null)
        {
            ChangeTrackerState = ChangeTrackerState.RolledBack
        };
        // With ElementType null, PreferredJunctionType falls through every type test and returns
        // an empty string.
        this.ElementType = null;
        this.SystemTypeData = systemTypeData;
    }

    public ElementType ElementType { get; protected set; }

    public SystemTypeDataEntry SystemTypeData { get; }

    /// <summary>
    /// Whether the row is ticked for loading.
    /// </summary>
    public bool IsChecked { get; set; }

    public virtual string FamilyName => this.SystemTypeData.FamilyName;

    public virtual string FamilyTypeName => "";

    public virtual string DisplayName
    {
        get
        {
            var systemTypeDataEntry = this.SystemTypeData;
            // A null entry and a null DisplayName on the entry both yield an empty string, so the
            // grid never receives null.
            return (systemTypeDataEntry != null ? systemTypeDataEntry.DisplayName : null) ?? "";
        }
    }

    public string GroupName
    {
        get
        {
            var systemTypeDataEntry = this.SystemTypeData;
            return (systemTypeDataEntry != null ? systemTypeDataEntry.Group : null) ?? "";
        }
    }

    public string PreferredJunctionType
    {
        get
        {
            var elementType = this.ElementType;
            // Duct types keep their junction preference in the routing preference manager, while
            // cable tray, conduit and flex pipe types expose it directly; any other type gives an
            // empty string.
            if (elementType is CableTrayType cableTrayType)
            {
                return cableTrayType.PreferredJunctionType.ToString();
            }

            if (elementType is ConduitType conduitType)
            {
                return conduitType.PreferredJunctionType.ToString();
            }

            if (elementType is DuctType ductType)
            {
                return ductType.RoutingPreferenceManager.PreferredJunctionType.ToString();
            }

            if (elementType is FlexPipeType flexPipeType)
            {
                return flexPipeType.PreferredJunctionType.ToString();
            }

            return "";
        }
    }

    public virtual ChangeTracker StatusInfo { get; }

    public virtual object GetParameterValue(ElementId paramId)
    {
        return null;
    }

    public virtual bool IsParameterEditable(ElementId paramId)
    {
        return true;
    }

    /// <summary>
    /// Reports success without storing the value anywhere.
    /// </summary>
    public virtual bool TrySetParameterValue(ElementId paramId, object value)
    {
        return true;
    }

    public virtual void Refresh()
    {
    }
}
