using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json;
using alleBex.Core.Revit.Utility;

namespace alleBex.Core.Revit.Integration.Forms
{
  internal sealed partial class DataProfilesConfiguration : IConfigurable<DataProfilesConfigurationData>
  {
    public DataProfilesConfiguration()
    {
      InitializeComponent();
    }

    private BindingList<DataProfileDefinition> Profiles { get; set; } = new BindingList<DataProfileDefinition>();

    public DataProfilesConfigurationData Settings
    {
      get => new DataProfilesConfigurationData { Profiles = Profiles.ToArray() };
      set
      {
        Profiles = new BindingList<DataProfileDefinition>( value.Profiles.ToList() );
        ProfilesGridControl.DataSource = Profiles;
      }
    }

    /// <summary>
    /// The checks an OK close must pass; each grid adds its own on load.
    /// </summary>
    private FormValidator ErrorSummaryContainer => FormValidator;

    /// <summary>
    /// The categories whose elements a profile can expand into their members.
    /// </summary>
    private static IEnumerable<BuiltInCategory> ExpansionCategories { get; } = new[] { BuiltInCategory.OST_Assemblies, BuiltInCategory.OST_IOSModelGroups };

    /// <summary>
    /// The element values a field can take that are not parameters, by name.
    /// </summary>
    private static Dictionary<string, string> SpecialParameterNames { get; } = new[] { nameof( Element.Id ), nameof( Element.UniqueId ), nameof( Element.Name ), nameof( Element.Category ) }
      .ToDictionary( name => name, name => name );

    private DataProfileDefinition FocusedProfile => ProfilesGridView.GetFocusedRow() as DataProfileDefinition;

    private static string GetLimitToFeatures( DataProfileDefinition profile ) => string.Join( ", ", profile.LimitToFeatures ?? Array.Empty<string>() );

    private static void SetLimitToFeatures( DataProfileDefinition profile, string value ) =>
      profile.LimitToFeatures = ( value ?? "" ).Split( ',' ).Select( feature => feature.Trim() ).Where( feature => feature.Length > 0 ).ToArray();

    private static string GetExpansionOptionText( ExpansionOption option ) =>
      option == ExpansionOption.None ? IntegrationResources.ExpansionOption_None : option.ToString();

    /// <summary>
    /// The texts of every chosen option, or that of None when none is chosen.
    /// </summary>
    private static string FormatExpansionOptions( ExpansionOption options ) =>
      options == ExpansionOption.None
        ? GetExpansionOptionText( ExpansionOption.None )
        : string.Join( ", ", Enum.GetValues( typeof( ExpansionOption ) ).Cast<ExpansionOption>()
          .Where( option => option != ExpansionOption.None && options.HasFlag( option ) )
          .Select( GetExpansionOptionText ) );

    /// <summary>
    /// Shows the fields of the given profile, editable only while there is one; the profile's
    /// column selection list offers their column names.
    /// </summary>
    private void ResetForm( object row )
    {
      var profile = row as DataProfileDefinition;
      FieldsGridControl.DataSource = profile == null ? null : new BindingList<DataProfileFieldDefinition>( profile.Fields );
      ProfileColumnSelectionListRepositoryItemLookUpEdit.DataSource = profile?.Fields;
      SetFieldEditing( profile != null );
    }

    private void MarkChanged() => ChangeTracker.IsChanged = true;

    private void ProfilesDataGridView_CustomColumnDisplayText( object sender, CustomColumnDisplayTextEventArgs e )
    {
      if ( e.Column == ProfileExpansionOptionsGridColumn && e.Value is ExpansionOption options )
        e.DisplayText = FormatExpansionOptions( options );
    }

    private void ProfilesDataGridView_FocusedRowChanged( object sender, FocusedRowChangedEventArgs e ) => ResetForm( ProfilesGridView.GetFocusedRow() );

    private void ProfilesGridView_RowUpdated( object sender, RowObjectEventArgs e )
    {
      MarkChanged();
      ResetForm( e.Row );
    }

    private void ProfilesGridView_RowDeleted( object sender, RowDeletedEventArgs e )
    {
      MarkChanged();
      ResetForm( ProfilesGridView.GetFocusedRow() );
    }

    private void Profiles_CellValueChanged( object sender, CellValueChangedEventArgs e ) => MarkChanged();

    /// <summary>
    /// Profiles with an error show in red.
    /// </summary>
    private void DataGridView_RowCellStyle( object sender, RowCellStyleEventArgs e )
    {
      if ( ProfilesGridView.GetRow( e.RowHandle ) is IDataErrorInfo row && !string.IsNullOrEmpty( row.Error ) )
        e.Appearance.ForeColor = System.Drawing.Color.Red;
    }

    private void FieldsGridView_RowUpdated( object sender, RowObjectEventArgs e )
    {
      MarkChanged();
      ProfilesGridView.RefreshData();
    }

    private void FieldsGridView_RowDeleted( object sender, RowDeletedEventArgs e )
    {
      MarkChanged();
      ProfilesGridView.RefreshData();
    }

    private void Fields_CellValueChanged( object sender, CellValueChangedEventArgs e ) => MarkChanged();

    /// <summary>
    /// Import profiles pick the parameter from the plain list of names.
    /// </summary>
    private void FieldsGridView_CustomRowCellEdit( object sender, CustomRowCellEditEventArgs e )
    {
      if ( e.Column == FieldParameterGridColumn && FocusedProfile?.Direction == FieldDirection.Import )
        e.RepositoryItem = FieldParameterRepositoryItemComboBoxEdit;
    }

    /// <summary>
    /// The column name list offers the column names the profiles already use.
    /// </summary>
    private void FieldsDataGridView_CustomRowCellEdit( object sender, CustomRowCellEditEventArgs e )
    {
      if ( e.Column != FieldColumnNameGridColumn )
        return;
      FieldColumnNamesRepositoryItemComboBox.Items.Clear();
      FieldColumnNamesRepositoryItemComboBox.Items.AddRange( Profiles.SelectMany( profile => profile.Fields )
        .Select( field => field.ColumnName ).Where( name => !string.IsNullOrEmpty( name ) ).Distinct().OrderBy( name => name ).ToArray() );
    }

    /// <summary>
    /// Fields that name neither a parameter nor a special parameter show in red.
    /// </summary>
    private void FieldsDataGridView_RowCellStyle( object sender, RowCellStyleEventArgs e )
    {
      if ( FieldsGridView.GetRow( e.RowHandle ) is DataProfileFieldDefinition field
        && string.IsNullOrEmpty( field.ParameterName ) && string.IsNullOrEmpty( field.SpecialParameterName ) )
        e.Appearance.ForeColor = System.Drawing.Color.Red;
    }

    /// <summary>
    /// A field takes either a parameter or a special parameter: the other one is not edited.
    /// </summary>
    private void FieldsDataGridView_ShowingEditor( object sender, CancelEventArgs e )
    {
      if ( FieldsGridView.GetFocusedRow() is not DataProfileFieldDefinition field )
        return;
      if ( FieldsGridView.FocusedColumn == FieldParameterGridColumn )
        e.Cancel = !string.IsNullOrEmpty( field.SpecialParameterName );
      else if ( FieldsGridView.FocusedColumn == FieldSpecialParameterGridColumn )
        e.Cancel = !string.IsNullOrEmpty( field.ParameterName );
    }

    private sealed class ProfileFilters
    {
      internal static readonly ProfileFilters Instance = new ProfileFilters();

      /// <summary>
      /// A copied row takes the source profile's settings and a copy of each of its fields.
      /// </summary>
      internal void CopyProfile( DataProfileDefinition source, DataProfileDefinition copy )
      {
        copy.Name = source.Name;
        copy.Description = source.Description;
        copy.SelectionFilter = source.SelectionFilter;
        copy.LimitToFeatures = source.LimitToFeatures?.ToArray();
        copy.Direction = source.Direction;
        copy.SelectionScope = source.SelectionScope;
        copy.ExpansionOption = source.ExpansionOption;
        copy.ColumnNameSelectionList = source.ColumnNameSelectionList;
        copy.Group = source.Group;
        copy.SubGroup = source.SubGroup;
        copy.Fields = JsonConvert.DeserializeObject<List<DataProfileFieldDefinition>>( JsonConvert.SerializeObject( source.Fields ) );
      }

      internal string GetCategoryName( BuiltInCategory category ) => ConnectorFilters.GetCategoryName( category );

      internal void FormatExpansionOptionsDisplayText( object sender, CustomDisplayTextEventArgs e )
      {
        if ( e.Value is ExpansionOption options )
          e.DisplayText = FormatExpansionOptions( options );
      }

      internal string FormatPair( KeyValuePair<string, string> pair ) => pair.Value;

      internal string FormatPairEntry( KeyValuePair<string, string> pair ) => pair.Key;
    }
  }
}
