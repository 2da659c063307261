/*
 * Adds Revit parameters to a DevExpress grid as unbound columns and moves their values through
 * grid events, and holds related helpers: filter and editor unit setup, elapsed-time text,
 * importing records from a file, and running commands. AddParameterColumns makes one column per
 * parameter and stores the parameter's ElementId in the column Tag. OnCustomColumnData later reads
 * that Tag to get or set the value on each row's element collection.
 * SetIgnoreFilterExistingScheduleKey chooses the column's value type and attaches an Excel-style
 * filter handler that knows the document and unit type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core;
using alleBex.Core.Revit;
using alleBex.Core.Revit.UI;

namespace alleBex
{
	internal static partial class ControlBindings
	{
		public static GridColumn[] AddParameterColumns<T>(this GridView gridView, GridNavigatorSetup<T> visibleColumnsInfo, IEnumerable<ParameterElement> parameters, Func<string, string> getParamaterUnlocalizedValue = null, Func<string, bool> parameterEnabled = null) where T : new()
		{
			if (getParamaterUnlocalizedValue == null)
			{
				// A null delegate is replaced by one from ColumnDelegateCache<T>, so callers may
				// leave either the caption or the visibility delegate out.
				getParamaterUnlocalizedValue = ColumnDelegateCache<T>.Instance.Echo;
			}
			if (parameterEnabled == null)
			{
				parameterEnabled = ColumnDelegateCache<T>.Instance.IsEnabled;
			}
			List<GridColumn> list = new List<GridColumn>();
			// Null entries in the parameter sequence are skipped.
			foreach (ParameterElement parameterElement in Sequences.WhereNotNull(parameters))
			{
				ElementId parameterId = parameterElement.Id;
				Definition definition = parameterElement.GetDefinition();
				// The tuple bundles the active document with the definition's storage type, group
				// and data type; SetIgnoreFilterExistingScheduleKey uses its storage type and
				// units.
				ValueTuple<Document, StorageType, ItemGroup, UnitTypeMap> ignoreFilterExistingScheduleKey = new ValueTuple<Document, StorageType, ItemGroup, UnitTypeMap>(ActiveDocumentContext.ActiveDocument, ConnectorFilters.GetStorageType(definition), ConnectorFilters.GetParameterGroup(definition), ConnectorFilters.GetDataType(definition));
				GridColumn gridColumn = gridView.Columns.Add();
				gridColumn.Name = definition.Name;
				// The parameter name and its numeric id are both passed to a resource format
				// string to build the field key.
				gridColumn.FieldName = string.Format(ResourceStrings.GetString(4711), definition.Name, ConnectorFilters.GetIdValue(parameterId));
				gridColumn.Caption = getParamaterUnlocalizedValue(definition.Name);
				gridColumn.Visible = parameterEnabled(definition.Name);
				// OnCustomColumnData reads this ElementId back to know which parameter a cell
				// belongs to.
				gridColumn.Tag = parameterId;
				// No editor is passed, so only the unbound type and the filter are set up, not
				// edit-value conversion.
				SetIgnoreFilterExistingScheduleKey(gridColumn, null, ignoreFilterExistingScheduleKey);
				list.Add(gridColumn);
				// Parameters stored as ElementId get a unit converted from
				// ForgeTypeIdHolder.TypeId; all others use their definition's data type.
				visibleColumnsInfo.UserDefinedColumnInfo.Add(gridColumn, new UnitTypeMap?((ConnectorFilters.GetStorageType(definition) == StorageType.ElementId) ? ForgeTypeUnitConverter.ConvertUnit(ForgeTypeIdHolder.TypeId) : ConnectorFilters.GetDataType(definition)));
			}
			gridView.CustomUnboundColumnData += OnCustomColumnData;
			return list.ToArray();
		}

		private static void OnCustomColumnData(object sender, CustomColumnDataEventArgs e)
		{
			// Columns whose Tag is not an ElementId, such as ordinary bound columns, return here
			// untouched.
			ElementId id = ElementIdConverter.TryCastToElementId(e.Column.Tag);
			if (id == null || e.Row == null)
			{
				return;
			}
			ElementCollection<Element> elements = ElementTrackerCastHelper.CastToElementTracker(e.Row);
			if (e.IsGetData)
			{
				CustomColumnDataEventArgs customColumnDataEventArgs = e;
				ValueGetter values = elements.Values;
				object obj;
				// A row whose collection has no value getter shows ObjectHolder.ObjectValue rather
				// than a parameter value.
				if (values == null)
				{
					obj = ObjectHolder.ObjectValue;
				}
				else
				{
					obj = values.GetValue(id);
				}
				customColumnDataEventArgs.Value = obj;
				return;
			}
			if (e.IsSetData)
			{
				// When the collection has no value getter, the edited value is dropped without an
				// error.
				elements.Values?.SetValue(id, e.Value);
			}
		}

		/// <summary>
		/// Gives an unbound parameter column the value type of its parameter's storage, and its
		/// filter and editor the document's units of the parameter's data type.
		/// </summary>
		private static void SetIgnoreFilterExistingScheduleKey(GridColumn gridColumn, RepositoryItem columnEdit, ValueTuple<Document, StorageType, ItemGroup, UnitTypeMap> parameterType)
		{
			// Integer maps to Integer and Double to Decimal. String maps to String. ElementId and
			// any other storage type fall back to Object.
			switch (parameterType.Item2)
			{
				case StorageType.Integer:
					gridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
					break;
				case StorageType.Double:
					gridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
					break;
				case StorageType.String:
					gridColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
					break;
				default:
					gridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Object;
					break;
			}
			gridColumn.EnableExcelFilterTemplate(parameterType.Item1, parameterType.Item4);
			if (columnEdit != null)
			{
				columnEdit.SetupEditValueConversion(parameterType.Item1, parameterType.Item4);
				gridColumn.ColumnEdit = columnEdit;
			}
		}

		/// <summary>
		/// Each call creates its own handler holding the column, document and unit type. The
		/// column's View is cast to GridView, so the column must belong to a GridView.
		/// </summary>
		public static void EnableExcelFilterTemplate(this GridColumn gridColumn, Document document, UnitTypeMap forgeTypeId)
		{
			FilterPopupHandler handler = new FilterPopupHandler();
			handler.Column = gridColumn;
			handler.Document = document;
			handler.Context = forgeTypeId;
			((GridView)handler.Column.View).FilterPopupExcelPrepareTemplate += handler.OnFilterPopupPrepare;
		}

		/// <summary>
		/// The converter handles both directions, formatting stored values for display and parsing
		/// typed text back.
		/// </summary>
		public static void SetupEditValueConversion(this RepositoryItem gridColumn, Document document, UnitTypeMap forgeTypeId)
		{
			EditValueConverter converter = new EditValueConverter();
			converter.Document = document;
			converter.Context = forgeTypeId;
			gridColumn.FormatEditValue += converter.ConvertEditValue;
			gridColumn.ParseEditValue += converter.ParseEditValue;
		}

		public static string FormatElapsed(this Stopwatch watch)
		{
			string format = InstanceHolder10513.Get();
			TimeSpan elapsed = watch.Elapsed;
			// Whole minutes come from TotalMinutes, so hours fold into minutes. For example, 1 h 2
			// min 3.456 s gives 62, 3 and 456 to the format.
			object obj = (int)elapsed.TotalMinutes;
			elapsed = watch.Elapsed;
			object obj2 = elapsed.Seconds;
			elapsed = watch.Elapsed;
			return string.Format(format, obj, obj2, elapsed.Milliseconds);
		}

		public static void ImportRecords<T>(this ValidatableForm validatableForm, string explainText, string fileNameFilter, BindingList<T> originalData, GridView targetView, Action<T> manuallyProcess = null, bool test = false) where T : class, IStatusProvider
		{
			// Test mode never opens a file. It runs the validation test titled with the dialog
			// caption, or the form's Text when there is none.
			if (test)
			{
				IDialogSettings dialogSettings = ViewRecordCaster2.AsViewRecord(validatableForm);
				string text;
				if (dialogSettings == null)
				{
					text = null;
				}
				else
				{
					text = dialogSettings.Caption;
				}
				if (text == null)
				{
					text = validatableForm.Text;
				}
				RevitCommands.TestValidationProviderInteractiveFunction(validatableForm, text, BindingExpressionBuilder.Create(SingletonHolder116.Get(), new ActionTarget().Run), explainText, null, null, false, RevitCommands.UserInputIsRequired.Yes);
				return;
			}
			if (manuallyProcess == null)
			{
				manuallyProcess = ActionCache<T>.Instance.Ignore;
			}
			XtraOpenFileDialog xtraOpenFileDialog = ConfigureFileDialog(new XtraOpenFileDialog(), explainText, fileNameFilter);
			try
			{
				if (xtraOpenFileDialog.ShowDialog(validatableForm) == DialogResult.OK)
				{
					try
					{
						// The file is first read as an array; if that yields null it is read again
						// as a single record and wrapped in a one-item sequence.
						T[] array = Serializer.ReadFile<T[]>(xtraOpenFileDialog.FileName, true, true);
						IEnumerable<T> enumerable = array;
						if (array == null)
						{
							T item = Serializer.ReadFile<T>(xtraOpenFileDialog.FileName, true, true);
							enumerable = ((item == null) ? null : Sequences.YieldSingle<T>(item));
						}
						foreach (T t in enumerable)
						{
							manuallyProcess(t);
							// Each record is passed to manuallyProcess, then marked Added before
							// it joins the bound list, so change tracking sees it as new.
							SleeveTypeChecker.SetChangeTrackerState((IStatusProvider)t, ChangeTrackerState.Added);
							originalData.Add(t);
						}
						SleeveTypeChecker.ChangeTrackerIncludeChanges<T>(originalData, MessageIcons.Value);
					}
					catch (Exception ex)
					{
						// Read or processing errors are shown to the user; records already added
						// before the error stay in the list.
						MessageDialog.Show(string.Format(SingletonHolder224.Get(), explainText, ex.Message), explainText);
					}
					finally
					{
						// The view is refreshed whether the import succeeded or failed.
						targetView.RefreshData();
					}
				}
			}
			finally
			{
				if (xtraOpenFileDialog != null)
				{
					((IDisposable)xtraOpenFileDialog).Dispose();
				}
			}
		}

		public static void RunCommand(string command)
		{
			ControlBindings.RunCommand(new string[] { command });
		}

		public static void RunCommand(ICollection<string> commandList)
		{
			// A single command is started directly, its process handle is released at once, and a
			// message follows.
			if (commandList.Count == 1)
			{
				ProcessUtils.StartProcessInfo(commandList.First<string>())?.Dispose();
				MessageDialog.Show(string.Format(SheetHolder095.Get(), ResourceStrings.GetString(1223), LanguagePack.Get()), MessageIcons.Value);
				return;
			}
			MessageDialog.Show(SingletonHolder0015.Get(), MessageIcons.Value);
			// With several commands, they are joined by a separator under a header line into a
			// script file, which is started and then deleted.
			string text = Path.Combine(SingletonHolder0325.Get(), string.Concat(SharedHolder038.Get(), ResourceStrings.GetString(4726)));
			StringBuilder script = new StringBuilder(ScriptText.FromMessage(SingletonHolder0015.Get())).AppendLine().Append(SequenceHelpers.Join(commandList, CsvReader.Get()));
			File.WriteAllText(text, script.ToString());
			Process process = ProcessUtils.StartProcessInfo(text);
			// The process is started, then 500 ms pass before its handle is released and the
			// script file is deleted.
			Thread.Sleep(500);
			process?.Dispose();
			string error;
			FileUtils.SafeDeleteFilename(text, out error);
		}
	}
}
