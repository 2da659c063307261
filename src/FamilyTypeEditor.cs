/*
 * Keeps the family type column of a DevExpress grid in step with the family name and family file
 * path columns of the same row, so the type editor offers only that family's types. When a type
 * cell's editor is requested, AutomaticallyPopulateFamilyTypes looks the family up by name among
 * the active document's families, then by expanded file path through a type catalog or the file's
 * part atom, and passes the names to GetFamilyTypes. Results are cached per name and per path, and
 * misses are cached on the path side. Handlers are attached in EndInit, so the column and editor
 * properties must be set before initialization ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

namespace alleBex
{
	/// <summary>
	/// A component that can be used to work with
	/// a GridView that has a column for family names and a column for family types.
	/// It is meant to be filled by association. E.g. you select the family name
	/// and the family type gives you options based on the selected family name.
	/// </summary>
	internal sealed partial class FamilyTypeEditor : Component, ISupportInitialize
	{
		private IContainer components;

		/// <summary>
		/// Built once, on first access, from the active document and keyed by family name.
		/// DistinctBy keeps the first family of each name so ToDictionary cannot throw on
		/// duplicates. Later changes to the document are not seen.
		/// </summary>
		private Lazy<IReadOnlyDictionary<string, object>> LazyLoadedFamilies { get; } = new(() =>
			ActiveDocumentContext
			.ActiveDocument
			.Families()
			.DistinctBy(f => f.Name)
			.ToDictionary(f => f.Name, f => (object)f));

		/// <summary>
		/// Creates the control.
		/// </summary>
		public FamilyTypeEditor()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Creates the control.
		/// </summary>
		public FamilyTypeEditor(IContainer container)
		{
			// Adding to the container lets it dispose this component along with its other
			// components.
			container.Add(this);
			this.InitializeComponent();
		}

		private IReadOnlyDictionary<string, object> LoadedFamilies => this.LazyLoadedFamilies.Value;

		/// <summary>
		/// Keyed by family name and filled only for families found in the document.
		/// </summary>
		private Dictionary<string, FamilyTypeInfo> LoadedFamilyTypeNameCache { get; set; } = new();

		/// <summary>
		/// Keyed by expanded file path; a null value marks a path that gave no types, so the file
		/// is not probed again.
		/// </summary>
		private Dictionary<string, FamilyTypeInfo> ExternalFamilyTypeNameCache { get; set; } = new();

		private GridView GridView { get; set; }

		[Browsable(true)]
		[Description("Column where the user can enter the name of the family.\nAt a minimum, this or 'FamilyFilePathColumn' must be provided.")]
		/// <summary>
		/// The column where the user can enter the name of the family.
		/// </summary>
		public GridColumn FamilyNameColumn { get; set; }

		[Browsable(true)]
		[Description("Column where the user can enter the path to the family file.\nValues from this column will be used to get the family's types if it is not in the current document.\nAt a minimum, this or 'FamilyNameColumn' must be provided.")]
		/// <summary>
		/// The column where the user can enter the path to the family file.
		/// Values from this column will be used to get the family's types if it is not in the current document.
		/// </summary>
		public GridColumn FamilyFilePathColumn { get; set; }

		[Browsable(true)]
		[Description("When provided, binds events which allows the user to browse for RFA files and automatically sets the 'FamilyNameColumn' based on the selection.\nIt is expected this is the editor for 'FamilyFilePathColumn'.")]
		public RepositoryItemButtonEdit FamilyFilePathBrowseButton { get; set; }

		[Browsable(true)]
		[Description("[Required] Column where family type names are stored.")]
		/// <summary>
		/// [Required] Column where family type names will be stored.
		/// </summary>
		public GridColumn FamilyTypeColumn { get; set; }

		[Browsable(true)]
		[Description("[Required] Control that will be populated with family type names.\nIt is expected this is the editor for 'FamilyTypeColumn'.")]
		public RepositoryItemComboBox FamilyTypeComboBox { get; set; }

		[Browsable(true)]
		[Localizable(true)]
		[Description("When provided, this appears as the first selection within options of family type selections.")]
		[DefaultValue(null)]
		/// <summary>
		/// When provided, this appears as the first selection within options of family type selections.
		/// </summary>
		public string DefaultEntryText { get; set; }

		private void InitializeEventBindings()
		{
			this.InitializeFamilyFilePathBrowseEventBindings(FamilyFilePathBrowseButton);
			this.InitializePickerOptionEventBindings(FamilyTypeColumn, FamilyTypeComboBox);
		}

		void ISupportInitialize.BeginInit()
		{
		}
		void ISupportInitialize.EndInit()
		{
			// With neither a name column nor a path column there is no view to bind to, so nothing
			// is attached.
			if ((this.FamilyNameColumn ?? this.FamilyFilePathColumn) is null)
			{
				return;
			}
			// The view comes from the name column when set, otherwise from the path column.
			this.GridView = (this.FamilyNameColumn ?? this.FamilyFilePathColumn).View as GridView;
			this.GridView.CustomRowCellEdit += this.GridView_CustomRowCellEdit;
			// if family file path exists...
			if (this.FamilyFilePathColumn is not null)
			{
				// ...and family browse button exists...
				if (this.FamilyFilePathBrowseButton is not null)
				{
					// bind event to open dialog even when editor opens
					this.FamilyFilePathBrowseButton.ButtonPressed += this.FamilyFilePathBrowseButton_ButtonPressed;
					// bind event to automatically set family name within the column
					this.GridView.CellValueChanged += this.FamilyFilePathBrowseButton_CellValueChangedEvent;
				}
			}
			// Type picker and browse bindings are attached only at run time, not in the designer.
			if (this.GridView?.GridControl.IsDesignMode == false)
			{
				this.InitializeEventBindings();
			}
		}

		/// <summary>
		/// Ignores every column but the type column. It clears the options, tries the name, first
		/// in the cache and then among document families, then tries the path. Each branch that
		/// finds types passes them on and returns; refreshRequested is forwarded unchanged.
		/// </summary>
		private void AutomaticallyPopulateFamilyTypes(CustomRowCellEditEventArgs editArgs, bool refreshRequested)
		{
			// exit if not on proper target column
			if (editArgs.Column != this.FamilyTypeColumn)
			{
				return;
			}
			// start with no options
			this.GetFamilyTypes(Array.Empty<string>(), editArgs, refreshRequested);
			string familyName;
			Autodesk.Revit.DB.Family loadedFamily;
			object loadedFamilyObject;
			// attempt to load from name column
			if (this.FamilyNameColumn is not null)
			{
				familyName = this.GridView.GetRowCellValue(editArgs.RowHandle, this.FamilyNameColumn) as string;
				// A blank name, or one not in the document, falls through to the path column
				// instead of ending the lookup.
				if (familyName is not null && !familyName.EmptyAfterTrim())
				{
					if (this.LoadedFamilyTypeNameCache.TryGetValue(familyName, out FamilyTypeInfo cachedType))
					{
						this.GetFamilyTypes(cachedType.TypeNames, editArgs, refreshRequested);
						return;
					}
					if (this.LoadedFamilies.TryGetValue(familyName, out loadedFamilyObject))
					{
						loadedFamily = (Autodesk.Revit.DB.Family)loadedFamilyObject;
						cachedType = new FamilyTypeInfo(loadedFamily);
						this.LoadedFamilyTypeNameCache.Add(familyName, cachedType);
						this.GetFamilyTypes(cachedType.TypeNames, editArgs, refreshRequested);
						return;
					}
				}
			}
			// attempt to load from family path column
			if (this.FamilyFilePathColumn is not null)
			{
				familyName = this.GridView.GetRowCellValue(editArgs.RowHandle, this.FamilyFilePathColumn) as string;
				if (familyName is not null)
				{
					if (!familyName.EmptyAfterTrim())
					{
						// The cache is keyed by the expanded path, and TryGetBuiltInCategory must
						// be given that same form to find the entry.
						familyName = ActiveDocumentContext.ExpandPathMarkers(familyName);
						FamilyTypeInfo cachedType;
						if (ExternalFamilyTypeNameCache.TryGetValue(familyName, out cachedType))
						{
							// A cached null means an earlier lookup found nothing, so the options
							// stay as cleared above.
							if (cachedType is not null)
							{
								this.GetFamilyTypes(cachedType.TypeNames, editArgs, refreshRequested);
							}
							return;
						}
						// A missing file is cached as a miss, so a file created later is not
						// picked up while this component lives.
						if (!File.Exists(familyName))
						{
							this.ExternalFamilyTypeNameCache.Add(familyName, null);
							this.GetFamilyTypes(Array.Empty<string>(), editArgs, refreshRequested);
							return;
						}
						// The catalog is looked for beside the family file, with the same name and
						// a different extension.
						string typeCatalogFilePath = Path.ChangeExtension(familyName, ResourceStrings.GetString(141590));
						if (File.Exists(typeCatalogFilePath))
						{
							string[] typeNames = null;
							// The first catalog line is a header. The type name is the text before
							// the first comma of each later line that has one.
							RetryHelper.TryWithRetry(
								() => typeNames = File.ReadAllLines(typeCatalogFilePath)
									.Skip(1)
									.Where(line => line.IndexOf(',') >= 0)
									.Select(line => line.Substring(0, line.IndexOf(',')))
									.ToArray(),
								null,
								null,
								StateCodes.GetConstant(27920),
								StateCodes.GetConstant(27924));
							// typeNames stays null when every read attempt fails, and the lookup
							// then falls back to the part atom. Example: the lines "header", "Type
							// A,100" and "note" yield only "Type A".
							if (typeNames is not null)
							{
								// Catalog types carry no category, so TryGetBuiltInCategory
								// reports false for this path.
								this.ExternalFamilyTypeNameCache.Add(familyName, new FamilyTypeInfo(typeNames));
								this.GetFamilyTypes(typeNames, editArgs, refreshRequested);
								return;
							}
						}
						// When there is no usable catalog, the type names come from the file's
						// part atom; a null result is cached as a miss.
						PartAtom partAtom = PartAtom.Open(familyName, StateCodes.GetConstant(27928) != 0);
						if (partAtom is null)
						{
							this.ExternalFamilyTypeNameCache.Add(familyName, null);
							this.GetFamilyTypes(Array.Empty<string>(), editArgs, refreshRequested);
							return;
						}
						cachedType = new FamilyTypeInfo(partAtom);
						this.ExternalFamilyTypeNameCache.Add(familyName, cachedType);
						this.GetFamilyTypes(cachedType.TypeNames, editArgs, refreshRequested);
						return;
					}
				}
			}
			// Reached when neither column holds a usable value, or the name is unknown and there
			// is no path column.
			this.GetFamilyTypes(Array.Empty<string>(), editArgs, refreshRequested);
		}

		/// <summary>
		/// Searches only the document's families, not the caches; a null name returns false.
		/// </summary>
		internal bool TryGetFamily(string familyName, out Autodesk.Revit.DB.Family family)
		{
			family = null;
			if (familyName is not null && this.LoadedFamilies.TryGetValue(familyName, out object familyObject))
			{
				family = (Autodesk.Revit.DB.Family)familyObject;
			}
			return family is not null;
		}

		/// <summary>
		/// Tries the name cache first, then the path cache; null arguments become empty-string
		/// keys. OST_Flex marks "unknown", so a family whose category really is OST_Flex also
		/// returns false. Only families already looked up by AutomaticallyPopulateFamilyTypes can
		/// be found.
		/// </summary>
		internal bool TryGetBuiltInCategory(string familyName, string familyFilePath, out BuiltInCategory builtInCategory)
		{
			builtInCategory = BuiltInCategory.OST_Flex;
			FamilyTypeInfo foundType;
			if ((this.LoadedFamilyTypeNameCache.TryGetValue(familyName ?? "", out foundType) || this.ExternalFamilyTypeNameCache.TryGetValue(familyFilePath ?? "", out foundType)) && foundType is not null)
			{
				builtInCategory = foundType.Category;
			}
			return (int)builtInCategory is not (int)BuiltInCategory.OST_Flex;
		}

		private void FamilyFilePathBrowseButton_ButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			ButtonEdit button = (ButtonEdit)sender;
			// The dialog is titled with the path column's caption and starts from the cell's
			// current value.
			XtraOpenFileDialog openFileDialog = ControlBindings.CreateOpenFileDialog(this.FamilyFilePathColumn.Caption, (string)button.EditValue);
			try
			{
				if (openFileDialog.ShowDialog(this.GridView.GridControl.FindForm()) == System.Windows.Forms.DialogResult.OK)
				{
					// The value is left untouched when the same file is picked again.
					if ((string)button.EditValue != openFileDialog.FileName)
					{
						button.EditValue = openFileDialog.FileName;
					}
				}
			}
			finally
			{
				if (openFileDialog is not null)
				{
					((IDisposable)openFileDialog).Dispose();
				}
			}
		}

		private void FamilyFilePathBrowseButton_CellValueChangedEvent(object sender, CellValueChangedEventArgs e)
		{
			// A path edit sets the name to the file name without its extension, so "Door.rfa"
			// gives "Door"; a blank path clears the name.
			if (e.Column == this.FamilyFilePathColumn)
			{
				string fileName = (string)this.GridView.GetRowCellValue(e.RowHandle, this.FamilyFilePathColumn);
				this.GridView.SetValue(e.RowHandle, this.FamilyNameColumn, fileName.EmptyAfterTrim() ? "" : Path.GetFileNameWithoutExtension(fileName));
			}
			else if (e.Column == this.FamilyNameColumn)
			{
				// A name edit rebuilds this row's type options, with the refresh flag taken from a
				// state constant.
				this.AutomaticallyPopulateFamilyTypes(new CustomRowCellEditEventArgs(e.RowHandle, this.FamilyTypeColumn), StateCodes.GetConstant(27948) != 0);
				string value = (string)this.GridView.GetRowCellValue(e.RowHandle, this.FamilyNameColumn);
				// When the name matches a document family with a nonblank file path, that path is
				// written into the path column.
				if (this.TryGetFamily(value, out Autodesk.Revit.DB.Family family))
				{
					string familyFilePath = family.GetFamilyFilePath();
					if (familyFilePath is not null)
					{
						if (!familyFilePath.EmptyAfterTrim())
						{
							this.GridView.SetValue(e.RowHandle, this.FamilyFilePathColumn, familyFilePath);
						}
					}
				}
			}
		}

		/// <summary>
		/// Disposing releases the container created in InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components is not null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
		}

		/// <summary>
		/// Called for every cell editor request in the view, always with refresh off; the callee
		/// ignores columns other than the type column.
		/// </summary>
		private void GridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
		{
			this.AutomaticallyPopulateFamilyTypes(e, false);
		}

		/// <summary>
		/// Holds a family's type names and category, built from a part atom, a type catalog's names
		/// or a loaded family.
		/// </summary>
		private sealed class FamilyTypeInfo
		{
			internal FamilyTypeInfo(PartAtom source)
			{
				this.TypeNames = source.Parts.Select(t => t.Title).ToArray();
				// The category is taken from the first part atom category whose scheme mentions
				// BuiltInCategory. Its term must name a category in the active document; otherwise
				// OST_Flex stands for unknown.
				PartAtomCategory category = source.Categories.FirstOrDefault(m => m.Scheme.Contains(nameof(Autodesk.Revit.DB.BuiltInCategory)));
				string categoryText =
					category?.Term;
				if (categoryText is not null && ActiveDocumentContext.ActiveDocument.Settings.Categories.Contains(categoryText))
				{
					this.Category = ActiveDocumentContext.ActiveDocument.Settings.Categories.get_Item(categoryText).Category();
				}
				else
				{
					this.Category = BuiltInCategory.OST_Flex;
				}
			}

			internal FamilyTypeInfo(string[] typeNames)
			{
				this.TypeNames = typeNames;
				this.Category = BuiltInCategory.OST_Flex;
			}

			internal FamilyTypeInfo(Autodesk.Revit.DB.Family family)
			{
				// Symbol ids are resolved in the family's own document; the category comes from
				// the first symbol, and the names from all of them in order.
				Autodesk.Revit.DB.Element[] elements = family.GetFamilySymbolIds().Select(family.Document.GetElement).ToArray();
				this.Category = elements[0].Category();
				this.TypeNames = elements.Select(e => e.Name).ToArray();
			}

			internal string[] TypeNames { get; }
			internal BuiltInCategory Category { get; }
		}
	}
}
