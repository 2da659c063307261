/*
 * Builds the export dialog's editors in one constructor, run after the designer layout exists. It
 * creates one instance of each export destination type, keyed by UniqueId, and offers them in a
 * lookup that shows each Name but stores the UniqueId. It fills the per-format option pages from
 * enumeration maps and gathers the printable sheets and views of the active document into
 * SourceItems. The sheet and view category pair limits both the element selection filters and that
 * collection. Event handlers and validators are attached last, once every lookup and list has its
 * contents.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using API = Autodesk.Revit.DB;
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using alleBex.Core.Library;
using alleBex.Core.Library.Extensions;
using alleBex.Core.Revit.Utilities.Model_Data_Exporter_Classes;
using alleBex.Core.Revit.Utilities.Utilities;

namespace alleBex.Core.Revit.Utilities.Forms
{
	/// <summary>
	/// A control which provides facilities for defining data source(s) and data export destination(s)
	/// for data export operation through Model Data Exporter.
	/// </summary>
	internal sealed partial class ExportUtilityDialog : ValidatableForm, IConfigurable<ExportUtilityConfigurationData>, IDialogSettings
	{
		/// <summary>
		/// Set only in the constructor, from the non-type elements in the sheet and view categories
		/// whose CanBePrinted is true. These are the starting rows of SourceItems.
		/// </summary>
		private IReadOnlyCollection<API.View> AllPrintableViews { get; }

		/// <summary>
		/// Keyed by each exporter's UniqueId. Two destination types that report the same UniqueId
		/// make the ToDictionary call in the constructor throw.
		/// </summary>
		private IDictionary<string, IModelDataExportDestination> ExporterInstances { get; }

		/// <summary>
		/// BindingList raises list-change notifications, so a grid bound to this list follows
		/// additions and removals.
		/// </summary>
		internal BindingList<ExportSourceFilter> SourceFilters { get; } = new BindingList<ExportSourceFilter>();

		internal BindingList<SourceItem> SourceItems { get; } = new BindingList<SourceItem>();

		internal BindingList<ExportDestination> Destinations { get; } = new BindingList<ExportDestination>();

		internal BindingList<PreviewItem> PreviewItems { get; } = new BindingList<PreviewItem>();

		public ExportUtilityDialog()
		{
			InitializeComponent();

			// Fills the placeholders of the designer text with the two group captions. It has to
			// run after InitializeComponent, which supplies all three texts.
			SourceInfoLabelControl.Text = string.Format(SourceInfoLabelControl.Text, SourceFiltersGroupControl.Text, SourceItemsGroupControl.Text);

			SourceFilterGridColumn.ColumnEdit = new ExportSourceFilterRepositoryItemUpDownEdit().Self;

			DestinationLocationRepositoryItemButtonEdit.TextEditStyle = TextEditStyles.Standard;

			DestinationRepositoryItemSelectionFilterEditButton.Visible = true;

			// The label shows the sheet category name, and the dynamic-name editor offers the
			// parameters the active document has for that category.
			DestinationSheetLabelControl.Text = ConnectorFilters.GetCategoryName(API.BuiltInCategory.OST_Sheets);
			DestinationSheetDynamicNameTextEdit.Properties.SetParameters
				(ConnectorFilters.GetParameters(ActiveDocumentContext.Document, Sequences.Yield<API.BuiltInCategory>(API.BuiltInCategory.OST_Sheets),
					ParameterScope.Selected, true, ParameterFilters.Default));

			DestinationViewLabelControl.Text = ConnectorFilters.GetCategoryName(API.BuiltInCategory.OST_Views);
			DestinationViewDynamicNameTextEdit.Properties.SetParameters
				(ConnectorFilters.GetParameters(ActiveDocumentContext.Document, Sequences.Yield<API.BuiltInCategory>(API.BuiltInCategory.OST_Views),
					ParameterScope.Selected, true, ParameterFilters.Default));

			// Shared by the two selection filters below and by the printable-view collector, so
			// all three agree on what counts as a source category.
			var sourceCategories = Sequences.AsReadOnly<API.BuiltInCategory>(new API.BuiltInCategory[] { API.BuiltInCategory.OST_Sheets, API.BuiltInCategory.OST_Views });

			// Each type is created through its parameterless constructor. Activator throws for a
			// type without one, and Cast throws for an instance that does not implement
			// IModelDataExportDestination.
			ExporterInstances =
				ModelUtilities.GetExportDestinationTypes()
					.Select<System.Type, object>(Activator.CreateInstance)
					.Cast<IModelDataExportDestination>()
					.ToDictionary(exporterInstance => exporterInstance.UniqueId, exporterInstance => exporterInstance);

			// The lookup is keyed by display Name and stores the UniqueId. Two exporters with the
			// same Name therefore throw here, even when their UniqueIds differ.
			DestinationOutputToRepositoryItemLookUpEdit.TransferValuesFromDictionary(this.ExporterInstances.ToDictionary(keySelector: kv_export => kv_export.Value.Name, elementSelector: kv_export => kv_export.Value.UniqueId), default(string), MessageIcons.None);

			// The predicate accepts a category only when its built-in id is neither sheets nor
			// views. For example, walls pass and sheets are rejected.
			SourceFilterRepositoryItemSelectionFilterEditButton.ElementSelectionFilter =
				((API.Category category) => (sourceCategories.Contains(category.Id.AsBuiltInCategory()) == false));

			DestinationRepositoryItemSelectionFilterEditButton.ElementSelectionFilter =
				((API.Category category) => (sourceCategories.Contains(category.Id.AsBuiltInCategory()) == false));

			DestinationFormatGridColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;

			DestinationFormatRepositoryItemComboBox.TextEditStyle = TextEditStyles.DisableTextEditor;

			DestinationFormatRepositoryItemComboBox.Items.Clear();
			// The items are cleared first so that any designer-time entries are not repeated next
			// to the enumeration values.
			DestinationFormatRepositoryItemComboBox.Items.AddRange(EnumItemsProvider.GetValues<alleBex.Core.Revit.Utilities.Model_Data_Exporter_Classes.API.ModelDataExportFormat>());

			/******************************** DWF-specific Options Tab Page ********************************/

			OptionsDWFTabPage.Text = ResourceStrings.GetString(140291);

			// The same reset handler serves the DWF, IFC, NWC and PDF pages. The DWG and DXF pages
			// instead rely on their AutoCAD options controls.
			OptionsDWFResetButton.Click += this.ResetBuiltInExporterOptionsTabPageInitialState;

			// Each enumeration value becomes a localized display text mapped to its name-value
			// string. If two values localize to the same text, ToDictionary throws.
			OptionsDWFPaperFormatLookUpEdit.Properties.TransferValuesFromDictionary
				(EnumerationUtilities.GetNameValueEnumerationMap<API.ExportPaperFormat, string>().ToDictionary(kv_enum => EnumerationUtilities.GetLocalizedEnumerationValue(kv_enum.Key), kv_enum => kv_enum.Value),
				 default(string), MessageIcons.None);

			OptionsDWFImageQualityLookUpEdit.Properties.TransferValuesFromDictionary
				(EnumerationUtilities.GetNameValueEnumerationMap<API.DWFImageQuality, string>().ToDictionary(kv_enum => EnumerationUtilities.GetLocalizedEnumerationValue(kv_enum.Key), kv_enum => kv_enum.Value),
				 default(string), MessageIcons.None);

			// Auto is filtered out of the DWF orientation choices, while the PDF orientation
			// lookup further down keeps every value.
			OptionsDWFOrientationLookUpEdit.Properties.TransferValuesFromDictionary
				(EnumerationUtilities.GetNameValueEnumerationMap<API.PageOrientationType, string>()
					.Where(kv_enum => (kv_enum.Key is API.PageOrientationType.Auto) == false)
					.ToDictionary(kv_enum => EnumerationUtilities.GetLocalizedEnumerationValue(kv_enum.Key), kv_enum => kv_enum.Value),
				 default(string), MessageIcons.None);

			/******************************** DWG-specific Options Tab Page ********************************/

			OptionsDWGTabPage.Text = ResourceStrings.GetString(140298);

			// The provider builds a new DWGExportOptions on each call, so the control never shares
			// one options object between uses.
			DWGExportUtilityAutoCadExporterOptionsControl.AcadOptionsProvider = (() => new API.DWGExportOptions());

			/******************************** DXF-specific Options Tab Page ********************************/

			OptionsDXFTabPage.Text = ResourceStrings.GetString(140305);

			DXFExportUtilityAutoCadExporterOptionsControl.AcadOptionsProvider = (() => new API.DXFExportOptions());

			/******************************** IFC-specific Options Tab Page ********************************/

			OptionsIFCTabPage.Text = ResourceStrings.GetString(140312);

			OptionsIFCResetButton.Click += this.ResetBuiltInExporterOptionsTabPageInitialState;

			OptionsIFCFileVersionLookUpEdit.Properties.TransferValuesFromDictionary
				(EnumerationUtilities.GetNameValueEnumerationMap<API.IFCVersion, string>().ToDictionary(kv_enum => EnumerationUtilities.GetLocalizedEnumerationValue(kv_enum.Key), kv_enum => kv_enum.Value),
				 default(string), MessageIcons.None);

			/******************************** NWC-specific Options Tab Page ********************************/

			OptionsNWCTabPage.Text = ResourceStrings.GetString(140319);

			OptionsNWCResetButton.Click += this.ResetBuiltInExporterOptionsTabPageInitialState;

			OptionsNWCCoordinatesLookUpEdit.Properties.TransferValuesFromDictionary
				(EnumerationUtilities.GetNameValueEnumerationMap<API.NavisworksCoordinates, string>().ToDictionary(kv_enum => EnumerationUtilities.GetLocalizedEnumerationValue(kv_enum.Key), kv_enum => kv_enum.Value),
				 default(string), MessageIcons.None);

			OptionsNWCParametersLookUpEdit.Properties.TransferValuesFromDictionary
				(EnumerationUtilities.GetNameValueEnumerationMap<API.NavisworksParameters, string>().ToDictionary(kv_enum => EnumerationUtilities.GetLocalizedEnumerationValue(kv_enum.Key), kv_enum => kv_enum.Value),
				 default(string), MessageIcons.None);

			/******************************** PDF-specific Options Tab Page ********************************/

			OptionsPDFTabPage.Text = ResourceStrings.GetString(140326);

			OptionsPDFResetButton.Click += this.ResetBuiltInExporterOptionsTabPageInitialState;

			(OptionsPDFZoomGroupControl.GetChildControls(true).OfType<CheckEdit>())
				.ForEach(action: (zoomOption => zoomOption.Properties.CheckStyle = CheckStyles.Radio));

			OptionsPDFPaperFormatLookUpEdit.Properties.TransferValuesFromDictionary
				(EnumerationUtilities.GetNameValueEnumerationMap<API.ExportPaperFormat, string>().ToDictionary(kv_enum => EnumerationUtilities.GetLocalizedEnumerationValue(kv_enum.Key), kv_enum => kv_enum.Value),
				 default(string), MessageIcons.None);

			OptionsPDFOrientationLookUpEdit.Properties.TransferValuesFromDictionary
				(EnumerationUtilities.GetNameValueEnumerationMap<API.PageOrientationType, string>().ToDictionary(kv_enum => EnumerationUtilities.GetLocalizedEnumerationValue(kv_enum.Key), kv_enum => kv_enum.Value),
				 default(string), MessageIcons.None);

			OptionsPDFColorDepthLookUpEdit.Properties.TransferValuesFromDictionary
				(EnumerationUtilities.GetNameValueEnumerationMap<API.ColorDepthType, string>().ToDictionary(kv_enum => EnumerationUtilities.GetLocalizedEnumerationValue(kv_enum.Key), kv_enum => kv_enum.Value),
				 default(string), MessageIcons.None);

			OptionsPDFRasterQualityLookUpEdit.Properties.TransferValuesFromDictionary
				(EnumerationUtilities.GetNameValueEnumerationMap<API.RasterQualityType, string>().ToDictionary(kv_enum => EnumerationUtilities.GetLocalizedEnumerationValue(kv_enum.Key), kv_enum => kv_enum.Value),
				 default(string), MessageIcons.None);

			// The host application name becomes the label text, and the label takes the PDF
			// panel's exact bounds. The panel itself remains visible.
			PDFExportNotAvailableLabelControl.Text = (RuntimeUtilities.GetHostApplicationName());

			PDFExportNotAvailableLabelControl.Location = OptionsPDFPanelControl.Location;

			PDFExportNotAvailableLabelControl.Size = OptionsPDFPanelControl.Size;

			OptionsPDFPanelControl.Visible = true;

			/******************************** Preview Tab Page ********************************/

			AllPrintableViews =
				(from API.View view in new API.FilteredElementCollector(ActiveDocumentContext.Document)
					.WhereElementIsNotElementType()
					.WherePasses(ConnectorFilters.CreateCategoryFilter(((IEnumerable<API.BuiltInCategory>) sourceCategories)))
				 where (view != null)
				 where (view.CanBePrinted)
				 select (view)).ToArray();

			// Each printable view or sheet becomes one SourceItem through CreateSourceItem, in
			// collector order. This has to run after AllPrintableViews is assigned above.
			SourceItems.AddRange(this.AllPrintableViews.Select(CreateSourceItem));

			// The handlers are subscribed only after the lookups, repository items and source list
			// are filled, so they always see a fully built dialog.
			TabControl.SelectedPageChanged += this.TabControl_SelectedPageChanged;

			DestinationsGridView.CellValueChanged += this.OnDestinationsGridViewCellValueChanged;

			DestinationLocationRepositoryItemButtonEdit.ButtonClick += this.OnDestinationLocationRepositoryItemButtonEditButtonClick;

			// Rows of the source filter grid are validated as ExportSourceFilter items.
			this.Validator.RegisterGridView<ExportSourceFilter>(SourceFiltersGridView, MessageIcons.None);

			// The sheet and view dynamic-name editors are each registered with their label
			// control, which by then holds the category name set earlier.
			this.Validator.RegisterEditor<ExportItem>(DestinationSheetDynamicNameTextEdit, DestinationSheetLabelControl);

			this.Validator.RegisterEditor<ExportItem>(DestinationViewDynamicNameTextEdit, DestinationViewLabelControl);
		}
	}
}
