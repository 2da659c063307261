/*
 * Edits sleeve placement settings in a grid-based dialog. The dialog keeps a
 * SleevesConfigurationData model and a separate BindingList of placement definitions that backs
 * the grid. Assigning Settings copies the definitions into that list, and reading Settings writes
 * the list back into the model. When the form loads, each grid column is bound to a definition
 * property, the lookup combo boxes are filled and the box-out bindings are set up.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using alleBex.Core.Revit.Annotations;
using alleBex.Core.Revit.External;
using alleBex.Core.Revit.Extensions;
using alleBex.Core.Revit.Sleeves.Utils;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Utils;
using alleBex.Core.Utils.Logging;
using alleBex.Revit;
using alleBex.Revit.Forms;
using alleBex.Revit.Services;
using Autodesk.Windows;
using alleBex.Core.Revit.Sleeves.Enums;

namespace alleBex.Core.Revit.Sleeves.Forms;

internal sealed partial class SleevesConfigurationDialog : ValidatableForm, IConfigurable<SleevesConfigurationData>, IDialogSettings
{
    private SleevesConfigurationData Model { get; set; } = new SleevesConfigurationData();

    /// <summary>
    /// Grid edits land in this list rather than in Model until Settings is read.
    /// </summary>
    private BindingList<SleevePlacementDefinition> SelectedSleevePlacementDefinitions { get; set; } = new BindingList<SleevePlacementDefinition>();

    public SleevesConfigurationData Settings
    {
        get
        {
            // Writing the array back on every read makes the returned model match the rows now in
            // the grid.
            Model.SleevePlacementDefinitions = SelectedSleevePlacementDefinitions.ToArray();
            return Model;
        }
        set
        {
            Model = value;
            SelectedSleevePlacementDefinitions = new BindingList<SleevePlacementDefinition>(value.SleevePlacementDefinitions.ToList());
        }
    }

    private void LoadingDialogFormEvent(object sender, EventArgs e)
    {
        InitializeGridColumns();
        ConfigureBoxOutBindings();
    }

    private void InitializeGridColumns()
    {
        #region Bind Grid
        // The sleeves selection filter supplies the categories that the run filter column may
        // offer.
        SelectionFilterFactory.Create(DocumentProvider.Current, ActiveDocumentContext.Current)
            .TryGetSelectionFilter(SelectionConfigurationFeatures.Sleeves, out SelectionFilter.SelectionFilter selectionFilter);
        // The category sequence is lazy, so each Contains check in the run-filter predicate
        // enumerates it again.
        IEnumerable<BuiltInCategory> supportedCategories = selectionFilter.Categories.Cast<BuiltInCategory>();

        SleevesGridControl.DataSource = SelectedSleevePlacementDefinitions;

        // The host filter column accepts only the assemblies category. The width value column
        // chooses its editor per row from that row's IncrementWidthBy, so Imperial and Metric rows
        // get different editors.
        new GridNavigatorSetup<SleevePlacementDefinition>(SleevesGridView, null, true, null, true, true)
            .BindToPropertyWithSelectionFilter(SleevesHostFilterNameGridColumn, x => x.HostSelectionFilter, null,
                category => category.Id == new ElementId(BuiltInCategory.OST_Assemblies))
            .BindToPropertyWithSelectionFilter(SleevesSelectionFilterNameGridColumn, x => x.RunSelectionFilter, null,
                category => supportedCategories.Contains(category.BuiltInCategory))
            .BindToProperty(SleevesSleeveFamilyGridColumn, x => x.SleeveFamilyName)
            .BindToProperty(SleevesSleeveTypeGridColumn, x => x.SleeveFamilyType)
            .BindToProperty(SleevesSleeveFamilyFilePathGridColumn, x => x.SleeveFamilyFilePathExpanded)
            .BindToProperty(SleevesEvaluateInsulationGridColumn, x => x.EvaluateInsulation)
            .BindToProperty(SleevesConvertToBoxOutColumn, x => x.BoxOutRuleName)
            .BindToProperty(SleevesIncrementWidthByOptionGridColumn, x => x.IncrementWidthBy, new Dictionary<IncrementByOption, string>
            {
                { IncrementByOption.Imperial, ImperialLabel.Text },
                { IncrementByOption.Metric, MetricLabel.Text }
            })
            .BindToProperty(SleevesIncrementWidthValueGridColumn, x => x.IncrementWidthValueDisplayValue,
                definition => IncrementWidthByOptionToRepositoryItem(definition.IncrementWidthBy))
            .BindToProperty(SleevesIncrementLengthValueGridColumn, x => x.IncrementLengthValue, unit: DefaultTolerance.Value);
        #endregion

        // Cell edits and focus changes are wired only after binding, so the setup above raises
        // neither handler.
        SleevesGridView.CellValueChanged += ButtonPropertyChanged;
        SleevesGridView.FocusedRowChanged += OnFocusedRowChanged;
        InitializeComboBox(SleevesFamilyRepositoryItemComboBox, SleeveFamilies.GetCompactDisplayValues(), TextEditStyles.DisableTextEditor);
        InitializeComboBox(BoxesBoxOutFamilyComboBoxRepositoryItem, BoxOutFamilies.GetCompactDisplayValues(), TextEditStyles.DisableTextEditor);
        // These options fill the width-by column, whose display text comes from the Imperial and
        // Metric labels mapped above.
        InitializeComboBox(SleevesIncrementWidthByOptionRepositoryItemComboBox, Enums.EnumUtils.GetValues<IncrementByOption>(), TextEditStyles.DisableTextEditor);
        InitializeComboBox(IncrementWidthRepositoryItemComboBox, Revit.Settings.UnitsSettings.ProjectLocationUnits.AsDisplayValues(), TextEditStyles.DisableTextEditor);

        // This runs last so that every column, including all those bound above, gets the shared
        // column configuration.
        SleevesGridView.Columns.ForEach(column => ConfigureColumn(column));
    }
}
