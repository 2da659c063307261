using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit;
using System.Collections.Generic;

namespace alleBex
{
    internal sealed partial class GridNavigatorSetup<T> where T : new()
    {
        private void CreateViewCustomizations()
        {
            var context = new SetupContext();
            context.Owner = this;

            if (GridNavigatorImages == null)
            {
                GridNavigatorImages= EC_ImageHandler.GetImageList();
                GridNavigatorImages.Images.SetKeyName(2, "Add");
                GridNavigatorImages.Images.SetKeyName(3, "Remove");
                GridNavigatorImages.Images.SetKeyName(5, "Save");
                GridNavigatorImages.Images.SetKeyName(7, "EditMulti");
                GridNavigatorImages.Images.SetKeyName(8, "Duplicate");
                GridNavigatorImages.Images.SetKeyName(10, "ExportExcel");
                GridNavigatorImages.Images.SetKeyName(9, "ExportPDF");
                GridNavigatorImages.Images.SetKeyName(11, "ExportPDFConfirm");
            }

            Grid.EmbeddedNavigator.Buttons.ImageList = GridNavigatorImages;
            AB_GridHelper.SetGridMultiSelect(Grid, ec592f6c7b7f80ddcc58cda4e4f8990fc30 == true);
            AB_ControlHelper.SetEditorCueText(Grid.EmbeddedNavigator, EC_SearchControl.MessageAndTooltip("Grid"));

            Grid.EmbeddedNavigator.Buttons.Append.Hint = "Add";
            Grid.EmbeddedNavigator.Buttons.Append.ImageIndex = 2;
            Grid.EmbeddedNavigator.Buttons.Remove.Hint = "Remove";
            Grid.EmbeddedNavigator.Buttons.Remove.ImageIndex = 3;
            Grid.EmbeddedNavigator.Buttons.CustomButtons.Clear();

            var navigationButtons = new NavigatorButton[]
                                    {Grid.EmbeddedNavigator.Buttons.Edit,
                                     Grid.EmbeddedNavigator.Buttons.EndEdit,
                                     Grid.EmbeddedNavigator.Buttons.CancelEdit
                                    };
            SequenceHelpers.ForEach(navigationButtons, EventHandlers.Instance.ConfigureStandardButton);

            DuplicateButtonSpacer = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();
            DuplicateButtonSpacer.Visible = true;

            DuplicateButton = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();
            DuplicateButton.ImageIndex = 8;
            DuplicateButton.Hint = "Duplicate";
            EC_ControlHelper.AddClickAction(DuplicateButton, new ActionSubscription(Duplicate), ClickSubscriptionMode.Default);

            Grid.EmbeddedNavigator.Buttons.CustomButtons.Add().Visible = true;

            var bulkUpdateButton = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();
            bulkUpdateButton.ImageIndex = 7;
            bulkUpdateButton.Hint = "Bulk Update";
            EC_ControlHelper.AddClickAction(bulkUpdateButton, new ActionSubscription(context.BulkUpdate), ClickSubscriptionMode.Default);

            Grid.EmbeddedNavigator.Buttons.CustomButtons.Add().Visible = true;

            if (HasGridStates)
            {
                var v = View as GridView;
                if (v != null)
                {
                    var exportReportButton = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();
                    exportReportButton.Tag = WidgetClickAction.ExportPDF;
                    exportReportButton.ImageIndex = 9;
                    exportReportButton.Hint = "Export PDF";
                    EC_ControlHelper.AddClickAction(exportReportButton, new ActionSubscription(CreateExportAction(exportReportButton)), ClickSubscriptionMode.Default);

                    var exportReportConfirmButton = Grid.EmbeddedNavigator.Buttons.CustomButtons.Add();
                    exportReportConfirmButton.Tag = WidgetClickAction.ExportPDFConfirm;
                    exportReportConfirmButton.Visible = false;
                }
            }

            ColumnView o = View;
            context.GridView = o as GridView;
            if (context.GridView != null)
            {
                context.GridView.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DefaultBoolean.True;
                context.GridView.OptionsView.ShowDetailButtons = EC_Settings.Current.AllowExpandAndCollapseAllRows;

                if (EC_Settings.Current.AllowExpandAndCollapseAllRows)
                {
                    AB_GridHelper.SetColumnRecordType(context.GridView);
                }

                BulkUpdateApplyAction = context.ApplyBulkUpdate;
                ExecuteBeforeShow.Add(context.RefreshView);

                context.GridView.CustomDrawFooterCell += GridView_CustomDrawFooterCell;
                context.GridView.CustomDrawRowFooterCell += GridView_CustomDrawFooterCell;
                if (ErrorStatusColumn != null)
                {
                    context.GridView.CustomDrawCell += EventHandlers.Instance.CustomDrawErrorStatusCell;
                }
            }

            o = View;
            context.BandedGridView = o as BandedGridView;
            if (context.BandedGridView != null)
            {
                context.BandedGridView.OptionsView.ShowBands = false;
                context.BandedGridView.PopupMenuShowing += context.BandedView_PopupMenuShowing;
            }

            var windowParent = Grid.FindForm() as ValidatableForm;
            if (windowParent != null)
            {
                EC_ControlHelper.AddResizeActionsToWindow(Grid, windowParent.ResizeActions);
            }
        }

        private static Dictionary<DevExpress.Data.SummaryItemType, string> SummaryTypeText
        {
            get
            {
                return ec40cd48f5a2c96f933f4a39e63453b8670;
            }
        }
    }
}
