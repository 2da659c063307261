using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using alleBex.Core.Revit.Utilities.Utilities;
using API = Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Utilities.Forms
{
    internal sealed partial class ExportUtilityDialog
    {
        private static SourceItem CreateSourceItem(API.View view)
        {
            var sheet = view as API.ViewSheet;
            return new SourceItem
            {
                View = view,
                Type = ConnectorFilters.GetCategoryName(sheet != null ? API.BuiltInCategory.OST_Sheets : API.BuiltInCategory.OST_Views),
                SubType = view.ViewType.ToString(),
                Name = view.Name,
                Number = sheet?.SheetNumber
            };
        }

        /// <summary>
        /// Showing the preview lists a file for each enabled destination and each view or sheet
        /// that an enabled source filter and the destination's own filter take.
        /// </summary>
        private void TabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page != PreviewTabPage)
            {
                return;
            }

            PreviewItems.Clear();
            var sourceFilters = SourceFilters.Where(filter => filter.Enabled && filter.SelectionFilter != null).ToArray();
            foreach (SourceItem item in SourceItems.Where(item => sourceFilters.Any(filter => filter.SelectionFilter.Matches(item.View))))
            {
                foreach (ExportDestination destination in Destinations.Where(destination => destination.Enabled &&
                    (destination.AppliesToSelectionFilter == null || destination.AppliesToSelectionFilter.Matches(item.View))))
                {
                    PreviewItems.Add(new PreviewItem
                    {
                        Type = item.Type,
                        SubType = item.SubType,
                        Name = item.Name,
                        Number = item.Number,
                        OutputName = GetOutputName(item.View),
                        Destination = destination.LocationDisplay
                    });
                }
            }
        }

        /// <summary>
        /// The file name of a view or sheet: its dynamic name with each parameter's value in place
        /// of the parameter.
        /// </summary>
        private string GetOutputName(API.View view)
        {
            string pattern = view is API.ViewSheet ? DestinationSheetDynamicNameTextEdit.Text : DestinationViewDynamicNameTextEdit.Text;
            return ExportItem.ParameterItemRegex.Replace(pattern ?? string.Empty, match =>
            {
                API.Parameter parameter = view.LookupParameter(match.Groups[1].Value);
                return parameter == null ? string.Empty : parameter.AsString() ?? parameter.AsValueString() ?? string.Empty;
            });
        }

        private static string GetPreviewDestinationText(PreviewItem item) => Path.Combine(item.Destination ?? string.Empty, item.OutputName ?? string.Empty);

        /// <summary>
        /// A changed destination makes the preview out of date; it is listed again when shown.
        /// </summary>
        private void OnDestinationsGridViewCellValueChanged(object sender, CellValueChangedEventArgs e) => PreviewItems.Clear();

        /// <summary>
        /// Browses for the folder of the focused destination.
        /// </summary>
        private void OnDestinationLocationRepositoryItemButtonEditButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (!(DestinationsGridView.GetFocusedRow() is ExportDestination destination))
            {
                return;
            }

            using (var dialog = new FolderBrowserDialog { SelectedPath = destination.LocationDisplay ?? string.Empty })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    destination.LocationDisplay = dialog.SelectedPath;
                    DestinationsGridView.RefreshData();
                }
            }
        }

        /// <summary>
        /// Clears the choices of the options tab whose reset button was pressed.
        /// </summary>
        private void ResetBuiltInExporterOptionsTabPageInitialState(object sender, EventArgs e)
        {
            Control page = (Control)sender;
            while (page != null && !(page is XtraTabPage))
            {
                page = page.Parent;
            }

            page?.GetChildControls(true).OfType<LookUpEdit>().ForEach(lookUpEdit => lookUpEdit.EditValue = null);
        }
    }
}
