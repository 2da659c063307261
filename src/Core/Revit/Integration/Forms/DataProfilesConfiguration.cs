/*
 * Configures a form that edits data profiles in one grid and each profile's field definitions in a
 * second grid. On load it binds each grid column to a property of DataProfileDefinition or
 * DataProfileFieldDefinition, fills the in-cell editors with their choices, and attaches handlers
 * for focus, update, delete, cell-change, styling and editor events. Both grids get validation
 * providers on the same ErrorSummaryContainer. Loading ends with field editing switched off and
 * ResetForm called with the focused profile row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.ParameterHandling;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Utility;
using alleBex.Wrappers.DevExpress;
using alleBex.Wrappers.DevExpress.XtraGrid.Columns.Errors;
using alleBex.Wrappers.DevExpress.XtraGrid.Columns.Grouping;
using alleBex.Wrappers.DevExpress.XtraGrid.Columns.Selection;
using alleBex.Wrappers.DevExpress.XtraGrid.Columns.Selection.Decimal;
using alleBex.Wrappers.DevExpress.XtraGrid.Columns.Selection.Int;
using alleBex.Wrappers.DevExpress.XtraGrid.Columns.Visibility;
using alleBex.Wrappers.DevExpress.XtraGrid.EditButtons;
using alleBex.Wrappers.DevExpress.XtraGrid.EditButtons.CheckedComboBox;
using alleBex.Wrappers.DevExpress.XtraGrid.EditButtons.Coding;
using alleBex.Wrappers.DevExpress.XtraGrid.EditButtons.MemoEx;
using alleBex.Wrappers.DevExpress.XtraGrid.EditButtons.PopupEditForm;
using alleBex.Wrappers.DevExpress.XtraGrid.Events;
using alleBex.Wrappers.DevExpress.XtraGrid.Events.Base;
using alleBex.Wrappers.DevExpress.XtraGrid.GridControls.Base;
using alleBex.Wrappers.DevExpress.XtraGrid.RepositoryItems.Lookups.Repositories;
using alleBex.Wrappers.DevExpress.XtraGrid.Utility.Extensions;

namespace alleBex.Core.Revit.Integration.Forms
{
  internal sealed partial class DataProfilesConfiguration : ValidatableForm, IConfigurableForm<DataProfilesConfigurationData>, IProfileFormView
  {
    /// <summary>
    /// All handlers are attached here with +=, so running this method a second time would attach
    /// each one twice and every event would then be handled twice.
    /// </summary>
    private void OnProfilesConfigurationLoad( object sender, EventArgs e )
    {
      // The fields grid gets a provider on this same container further down, so validation from
      // both grids is collected in one summary area.
      _ = ProfilesGridControl.CreateValidationProvider( ErrorSummaryContainer );
      // Most columns are bound through a property selector. The limit-to-features column instead
      // passes an explicit getter and setter that work on a string. The overloads that take a
      // label map show those labels for the direction and selection scope values. OnRowCopy passes
      // CopyProfile as the handler for copied rows.
      _ = ProfilesGridView
      .CreateNavigatorSetup<DataProfileDefinition>()
      .AddColumn( ProfileNameGridColumn, p => p.Name )
      .AddColumn( ProfileDescriptionGridColumn, p => p.DescriptionDisplay )
      .AddColumn( ProfileSelectionFilterGridColumn, p => p.SelectionFilter )
      .AddColumn<string>( ProfileLimitToFeaturesGridColumn, GetLimitToFeatures, SetLimitToFeatures )
      .AddColumn( ProfileDirectionGridColumn, p => p.Direction, DataProfileDefinitionDkeFunctions.DirectionLabels )
      .AddColumn( ProfileSelectionScope, p => p.SelectionScope, DataProfileDefinitionDkeFunctions.SelectionScopeLabels )
      .AddColumn( ProfileExpansionOptionsGridColumn, p => p.ExpansionOption )
      .AddColumn( ProfileColumnSelectionListGridColumn, p => p.ColumnNameSelectionList )
      .AddColumn( ProfileGroupGridColumn, p => p.Group )
      .AddColumn( ProfileSubGroupGridColumn, p => p.SubGroup )
      .OnRowCopy( ProfileFilters.Instance.CopyProfile );

      ProfileDirectionGridColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
      ProfileSelectionScope.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;

      _ = ProfileSelectionFilterEditButton.InitializeColumnButtonEdit( this );

      _ = ProfileSelectionFilterEditButton.ListenForSharedParameterEvents( this );

      _ = ProfileSelectionFilterEditButton.SetSupportsTrueFalseButtons( true );

      // The check items are the category names of ExpansionCategories, with one resource string
      // appended as the last item. The selection scope field name and SelectionScope.All are
      // handed to InitializeCheckItems together with these items.
      ProfileLimitToFeaturesGridColumn.ColumnEdit = ProfileLimitToFeaturesGridColumn.ColumnEdit.InitializeCheckItems(
      ExpansionCategories
      .Select( ProfileFilters.Instance.GetCategoryName )
      .AppendItem( ResourceStrings.Get( 1228 ) ),
      ProfileSelectionScope.FieldName,
      SelectionScope.All );

      ProfilesGridView.CustomColumnDisplayText += ProfilesDataGridView_CustomColumnDisplayText;
      ProfileExpansionOptionsCheckedComboBoxEdit.CustomDisplayText += ProfileFilters.Instance.FormatExpansionOptionsDisplayText;

      // The five expansion options are added in this fixed order, which is the order they appear
      // in the checked combo box. Each label comes from GetExpansionOptionText.
      _ = ProfileExpansionOptionsCheckedComboBoxEdit.Items.Add(
      ExpansionOption.None,
      GetExpansionOptionText( ExpansionOption.None ) );
      _ = ProfileExpansionOptionsCheckedComboBoxEdit.Items.Add(
      ExpansionOption.FirstSubTree,
      GetExpansionOptionText( ExpansionOption.FirstSubTree ) );
      _ = ProfileExpansionOptionsCheckedComboBoxEdit.Items.Add(
      ExpansionOption.InstanceSubTree,
      GetExpansionOptionText( ExpansionOption.InstanceSubTree ) );
      _ = ProfileExpansionOptionsCheckedComboBoxEdit.Items.Add(
      ExpansionOption.SymbolSubTree,
      GetExpansionOptionText( ExpansionOption.SymbolSubTree ) );
      _ = ProfileExpansionOptionsCheckedComboBoxEdit.Items.Add(
      ExpansionOption.FamilySubTree,
      GetExpansionOptionText( ExpansionOption.FamilySubTree ) );

      // The choices for a profile's column selection list come from the fields grid's column name
      // field, which ties the two grids together.
      ProfileColumnSelectionListGridColumn.ColumnEdit = ProfileColumnSelectionListGridColumn.ColumnEdit.InitializeCheckItemsFromColumn(
      FieldColumnNameGridColumn.FieldName );

      ProfilesGridView.FocusedRowChanged += ProfilesDataGridView_FocusedRowChanged;
      ProfilesGridView.RowUpdated += ProfilesGridView_RowUpdated;
      ProfilesGridView.RowDeleted += ProfilesGridView_RowDeleted;

      ProfilesGridView.CellValueChanged += Profiles_CellValueChanged;
      ProfilesGridView.RowCellStyle += DataGridView_RowCellStyle;

      _ = FieldsGridControl.CreateValidationProvider( ErrorSummaryContainer );

      // The data type column offers exactly five DataType values, each labelled with its enum
      // name, so DataType.Integer is shown as "Integer".
      _ = FieldsGridView
      .CreateNavigatorSetup<DataProfileFieldDefinition>()
      .AddColumn( FieldOrderGridColumn, p => p.Order )
      .AddColumn( FieldColumnNameGridColumn, p => p.ColumnName )
      .AddColumn( FieldDescriptionGridColumn, p => p.Description )
      .AddColumn( FieldParameterGridColumn, p => p.ParameterName )
      .AddColumn( FieldSpecialParameterGridColumn, p => p.SpecialParameterName )
      .AddColumn( FieldUseDisplayValueGridColumn, p => p.UseDisplayValue )
      .AddColumn(
      FieldDataTypeGridColumn,
      p => p.Type,
      new Dictionary<DataType, string>
      {
        { DataType.Text, DataType.Text.ToString() },
        { DataType.Integer, DataType.Integer.ToString() },
        { DataType.Decimal, DataType.Decimal.ToString() },
        { DataType.ElementId, DataType.ElementId.ToString() },
        { DataType.DateTime, DataType.DateTime.ToString() }
      } )
      .AddColumn( FieldPowerShellScriptGridColumn, p => p.PowerShellScriptDisplay );

      // The entries are sorted by the FormatPair result before FormatPairEntry turns each pair
      // into a lookup entry, so the list shows in that sorted order.
      FieldSpecialParameterRepositoryItemDynamicNameEdit.InitializeDisplayLookup(
      SpecialParameterNames
      .OrderBy( ProfileFilters.Instance.FormatPair )
      .Select( ProfileFilters.Instance.FormatPairEntry ) );

      _ = FieldPowerShellScriptGridColumn.InitializeInPlaceEditor();

      FieldsGridView.RowUpdated += FieldsGridView_RowUpdated;
      FieldsGridView.RowDeleted += FieldsGridView_RowDeleted;

      FieldsGridView.CellValueChanged += Fields_CellValueChanged;
      // Two handlers are attached to CustomRowCellEdit. Both run for each cell, in the order they
      // are attached here.
      FieldsGridView.CustomRowCellEdit += FieldsGridView_CustomRowCellEdit;
      FieldsGridView.CustomRowCellEdit += FieldsDataGridView_CustomRowCellEdit;
      FieldsGridView.RowCellStyle += FieldsDataGridView_RowCellStyle;
      FieldsGridView.ShowingEditor += FieldsDataGridView_ShowingEditor;
      // The fields grid starts read-only. This call and ResetForm come after all the wiring, so
      // that the handlers already exist when ResetForm acts on the initially focused profile row.
      SetFieldEditing( false );
      ResetForm( ProfilesGridView.GetFocusedRow() );
    }

    /// <summary>
    /// This sets Editable only on the fields grid view. The profiles grid's editability is left
    /// unchanged.
    /// </summary>
    private void SetFieldEditing( bool editing )
    {
      FieldsGridView.OptionsBehavior.Editable = editing;
    }
  }
}
