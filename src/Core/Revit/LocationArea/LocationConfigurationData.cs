using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.LocationArea
{
    /// <summary>
    /// The location settings: how much of an element must lie in a location, the location
    /// statuses, and how the sheets, views and schedules of a location are named and set up.
    /// One property for each value of the location configuration dialog.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class LocationConfigurationData : ConfigurationDataBase
    {
        public LocationConfigurationData()
        {
        }

        internal override Guid RevitStorageSchemaGuid => new Guid("f0249c87-883d-4e30-8f7f-06d0d8466408"); // don't localize

        internal override string RevitFieldName => "eOt5UEm1TU6xrCy1nQL7ug"; // don't localize

        public double PercentageFill { get; set; }

        public bool ChangeLocationStatus { get; set; }

        public string ChangeLocationStatusValue { get; set; }

        public StatusDefinition[] LocationStatuses { get; set; } = Array.Empty<StatusDefinition>();

        public string SheetsNamingParameters { get; set; }

        public bool SheetsNumberingParametersEnabled { get; set; }

        public string SheetsNumberingParameters { get; set; }

        public bool SheetsNumberingStartEnabled { get; set; }

        public string SheetsNumberingStart { get; set; }

        public string SheetsNumberingDuplicate { get; set; }

        public bool AutoAssignScopeBoxes { get; set; }

        public bool RotateBasedOnScopeBox { get; set; }

        public string ElevationViewportType { get; set; }

        public string SectionViewportType { get; set; }

        public string ViewportTypeOrientation { get; set; }

        public string View3DViewportType { get; set; }

        public string PlanViewportType { get; set; }

        public string ViewsTemplate { get; set; }

        public bool ViewsTitleBlockViewWindowsScaleOrtho { get; set; }

        public bool ViewsTitleBlockViewWindowsScalePlan { get; set; }

        public double ViewsCropRegionHeight { get; set; }

        public double ViewsCropRegionWidth { get; set; }

        public string ViewsNamingDuplicate { get; set; }

        public string ViewsNamingParameters { get; set; }

        public string SchedulesApplyParameter { get; set; }

        public string SchedulesFilterBy { get; set; }

        public string SchedulesFilterCondition { get; set; }

        public string SchedulesNamingDuplicate { get; set; }

        public string SchedulesNamingParameters { get; set; }
    }
}
