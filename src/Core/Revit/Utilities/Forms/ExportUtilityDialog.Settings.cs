/*
 * Saves and restores the dialog's source filters and export destinations as one configuration
 * object, and builds its four grids when the form loads. The Settings getter copies the live
 * SourceFilters and Destinations lists into arrays. The setter refills those same lists.
 * OnFormLoad handles the source filter, source item, destination and preview grids in turn. For
 * each one it binds the grid control to a data context taken from the dialog, then builds the
 * columns with a fluent builder chain. The destination context is also linked to the destination
 * tab page and the run button.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using alleBex.Core.Library;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Utilities.Filters;
using alleBex.Core.Revit.Utilities.Utilities;
using ExportSourceFilter = alleBex.Core.Revit.Utilities.Utilities.ExportSourceFilter;
using API = alleBex.Core.Revit.Utilities.Model_Data_Exporter_Classes.API;

namespace alleBex.Core.Revit.Utilities.Forms
{
    internal sealed partial class ExportUtilityDialog : ValidatableForm, IConfigurable<ExportUtilityConfigurationData>, IDialogSettings
    {
        /// <summary>
        /// Exposes the two lists that make up the dialog's export configuration, for saving and
        /// loading through IConfigurable.
        /// </summary>
        public ExportUtilityConfigurationData Settings
        {
            get
            {
                // ToArray creates new arrays, so items added to or removed from the dialog's lists
                // later do not change a configuration object that was already returned.
                return new ExportUtilityConfigurationData
                {
                    SourceFilters = SourceFilters.ToArray(),
                    Destinations = Destinations.ToArray()
                };
            }
            set
            {
                // Clearing before AddRange makes loading replace the current entries rather than
                // append to them. The existing list instances are kept and refilled, not
                // reassigned.
                SourceFilters.Clear();
                SourceFilters.AddRange(value.SourceFilters);
                Destinations.Clear();
                Destinations.AddRange(value.Destinations);
            }
        }

        #region Event Handlers
        /// <summary>
        /// Runs the same steps for each grid: bind the control to its context, build the columns,
        /// then apply any column visibility and view settings.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            // The grid is bound before its columns are built, so the builder works against the
            // context this dialog supplies.
            GridControlBinder.Bind(SourceFiltersGridControl, SourceFilterContext.Get(this));
            // Every true/false option in the builder calls is read from StateCodes by key. A code
            // counts as true when it is nonzero. Each AddColumn ties one grid column to one
            // property of the row type through the lambda.
            GridBuilderFactory.Create<ExportSourceFilter>(SourceFiltersGridView, null, StateCodes.Get(25768) != 0, null, StateCodes.Get(25772) != 0, StateCodes.Get(25776) != 0)
                .AddColumn<alleBex.Core.Revit.SelectionFilter.SelectionFilter>(SourceFilterGridColumn, x => x.SelectionFilter, null, StateCodes.Get(25788) != 0, StateCodes.Get(25792) != 0, StateCodes.Get(25796) != 0, StateCodes.Get(25800) != 0, null, null, null)
                .AddColumn<bool>(SourceFilterEnabledGridColumn, x => x.Enabled, null, StateCodes.Get(25812) != 0, StateCodes.Get(25816) != 0, StateCodes.Get(25820) != 0, StateCodes.Get(25824) != 0, null, null, null);

            // The source items chain ends with Complete, Build and Finish. The preview chain below
            // stops after Build.
            GridControlBinder.Bind(SourceItemsGridControl, SourceItemContext.Get(this));
            GridBuilderFactory.Create<SourceItem>(SourceItemsGridView, null, StateCodes.Get(25828) != 0, null, StateCodes.Get(25832) != 0, StateCodes.Get(25836) != 0)
                .AddColumn<string>(SourceItemsTypeGridColumn, x => x.Type, null, StateCodes.Get(25848) != 0, StateCodes.Get(25852) != 0, StateCodes.Get(25856) != 0, StateCodes.Get(25860) != 0, null, null, null)
                .AddColumn<string>(SourceItemsSubTypeGridColumn, x => x.SubType, null, StateCodes.Get(25872) != 0, StateCodes.Get(25876) != 0, StateCodes.Get(25880) != 0, StateCodes.Get(25884) != 0, null, null, null)
                .AddColumn<string>(SourceItemsNameGridColumn, x => x.Name, null, StateCodes.Get(25896) != 0, StateCodes.Get(25900) != 0, StateCodes.Get(25904) != 0, StateCodes.Get(25908) != 0, null, null, null)
                .AddColumn<string>(SourceItemsNumberGridColumn, x => x.Number, null, StateCodes.Get(25920) != 0, StateCodes.Get(25924) != 0, StateCodes.Get(25928) != 0, StateCodes.Get(25932) != 0, null, null, null)
                .Complete()
                .Build()
                .Finish();
            // Column visibility is applied only after the chain has run, so it acts on a column
            // that is already configured.
            GridColumnVisibility.Apply(SourceItemsTypeGridColumn);
            // Two of the three view settings cast the raw code straight to DefaultBoolean instead
            // of comparing it with zero. The value is therefore passed through as that enum's
            // number, not reduced to true or false.
            GridOptionsSetter.Set(GridViewAccessor2.Get(SourceItemsGridView), (DefaultBoolean)StateCodes.Get(25936));
            GridBehaviorSetter.Set(GridViewAccessor2.Get(SourceItemsGridView), (DefaultBoolean)StateCodes.Get(25940));
            GridFlagSetter.Set(GridViewAccessor2.Get(SourceItemsGridView), StateCodes.Get(25944) != 0);

            // The destination chain adds five columns: id, location, selection filter, output
            // format and enabled.
            GridControlBinder.Bind(DestinationsGridControl, DestinationContext.Get(this));
            GridBuilderFactory.Create<ExportDestination>(DestinationsGridView, null, StateCodes.Get(25948) != 0, null, StateCodes.Get(25952) != 0, StateCodes.Get(25956) != 0)
                .AddColumn<string>(DestinationGridColumn, x => x.ExportDestinationId, null, StateCodes.Get(25968) != 0, StateCodes.Get(25972) != 0, StateCodes.Get(25976) != 0, StateCodes.Get(25980) != 0, null, null, null)
                .AddColumn<string>(DestinationLocationGridColumn, x => x.LocationDisplay, null, StateCodes.Get(25992) != 0, StateCodes.Get(25996) != 0, StateCodes.Get(26000) != 0, StateCodes.Get(26004) != 0, null, null, null)
                .AddColumn<alleBex.Core.Revit.SelectionFilter.SelectionFilter>(DestinationFilterGridColumn, x => x.AppliesToSelectionFilter, null, StateCodes.Get(26016) != 0, StateCodes.Get(26020) != 0, StateCodes.Get(26024) != 0, StateCodes.Get(26028) != 0, null, null, null)
                .AddColumn<API.ModelDataExportFormat>(DestinationFormatGridColumn, x => x.OutputFormat, null, StateCodes.Get(26040) != 0, StateCodes.Get(26044) != 0, StateCodes.Get(26048) != 0, StateCodes.Get(26052) != 0, null, null, null)
                .AddColumn<bool>(DestinationEnabledGridColumn, x => x.Enabled, null, StateCodes.Get(26064) != 0, StateCodes.Get(26068) != 0, StateCodes.Get(26072) != 0, StateCodes.Get(26076) != 0, null, null, null);
            // Ties the destination context to a message formatter built from the action source,
            // the destination tab page and the run button. This is the only grid that gets such a
            // link.
            DestinationTabLinker.Link<ExportDestination>(DestinationContext.Get(this), MessageFormatter2.Create(ActionSource.Get(), ControlAccessor2.Get(DestinationTabPage), ControlAccessor2.Get(RunButton)));

            GridControlBinder.Bind(PreviewGridControl, PreviewContext.Get(this));
            // The destinations column is the only one with a separate getter and setter.
            // GetPreviewDestinationText supplies the displayed text, and edits are written back to
            // the row's Destination property.
            GridBuilderFactory.Create<PreviewItem>(PreviewGridView, null, StateCodes.Get(26080) != 0, null, StateCodes.Get(26084) != 0, StateCodes.Get(26088) != 0)
                .AddColumn<string>(PreviewTypeGridColumn, x => x.Type, null, StateCodes.Get(26100) != 0, StateCodes.Get(26104) != 0, StateCodes.Get(26108) != 0, StateCodes.Get(26112) != 0, null, null, null)
                .AddColumn<string>(PreviewSubTypeGridColumn, x => x.SubType, null, StateCodes.Get(26124) != 0, StateCodes.Get(26128) != 0, StateCodes.Get(26132) != 0, StateCodes.Get(26136) != 0, null, null, null)
                .AddColumn<string>(PreviewNameGridColumn, x => x.Name, null, StateCodes.Get(26148) != 0, StateCodes.Get(26152) != 0, StateCodes.Get(26156) != 0, StateCodes.Get(26160) != 0, null, null, null)
                .AddColumn<string>(PreviewNumberGridColumn, x => x.Number, null, StateCodes.Get(26172) != 0, StateCodes.Get(26176) != 0, StateCodes.Get(26180) != 0, StateCodes.Get(26184) != 0, null, null, null)
                .AddColumn<string>(PreviewOutputNameGridColumn, x => x.OutputName, null, StateCodes.Get(26196) != 0, StateCodes.Get(26200) != 0, StateCodes.Get(26204) != 0, StateCodes.Get(26208) != 0, null, null, null)
                .AddColumn<string>(PreviewDestinationsGridColumn, GetPreviewDestinationText, (x, y) => x.Destination = y, null, null, StateCodes.Get(26212) != 0, StateCodes.Get(26216) != 0, StateCodes.Get(26220) != 0, StateCodes.Get(26224) != 0, null, null, null)
                .Complete()
                .Build();
            // Finishes the preview grid with the same visibility and view settings used for the
            // source items grid, but with a different set of StateCodes keys.
            GridColumnVisibility.Apply(PreviewTypeGridColumn);
            GridOptionsSetter.Set(GridViewAccessor2.Get(PreviewGridView), (DefaultBoolean)StateCodes.Get(26228));
            GridBehaviorSetter.Set(GridViewAccessor2.Get(PreviewGridView), (DefaultBoolean)StateCodes.Get(26232));
            GridFlagSetter.Set(GridViewAccessor2.Get(PreviewGridView), StateCodes.Get(26236) != 0);
        }
        #endregion
    }
}
