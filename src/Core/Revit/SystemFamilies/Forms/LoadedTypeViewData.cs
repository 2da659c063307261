/*
 * Represents a row for a type already loaded in the document, taking family and type names from
 * its ElementType. Parameter reads, editability checks and writes are all delegated to a
 * ParameterCacheStore.
 */
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;
using System;

namespace alleBex.Core.Revit.SystemFamilies.Forms;

internal sealed class LoadedTypeViewData : ElementTypeViewData
{
    public LoadedTypeViewData()
        : base(null)
    {
        throw new InvalidOperationException();
    }

    private ParameterCacheStore ParameterCache { get; }

    public override string FamilyName => this.ElementType.FamilyName;

    public override string FamilyTypeName => this.ElementType.Name;

    public override string DisplayName { get; }

    /// <summary>
    /// Replaces the base tracker with one that is not set to RolledBack at creation.
    /// </summary>
    public override ChangeTracker StatusInfo { get; } = new ChangeTracker(@default: true, null);

    public override object GetParameterValue(ElementId paramId)
    {
        return this.ParameterCache.GetColumnValue(paramId);
    }

    public override bool IsParameterEditable(ElementId paramId)
    {
        return this.ParameterCache.IsParameterEditable(paramId);
    }

    public override bool TrySetParameterValue(ElementId paramId, object value)
    {
        // The cache's ColumnCellValueChanging result is passed back as the success flag.
        return this.ParameterCache.ColumnCellValueChanging(paramId, value);
    }

    public override void Refresh()
    {
        this.ParameterCache.Refresh();
        // Marks the row RolledBack once the cache has reloaded its values.
        this.StatusInfo.ChangeTrackerState = ChangeTrackerState.RolledBack;
    }
}
