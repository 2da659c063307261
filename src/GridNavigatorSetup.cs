/*
 * Connects a DevExpress column view to a Revit document and to a set of handlers for cell styling,
 * drawing, editors, unbound data, sorting, validation and value changes. The constructor stores
 * the grid, view and document, then attaches the handlers. It then builds one controller per view
 * column, optionally sets up the navigator, and finally hooks list and grid change notifications.
 * GridView-only wiring is skipped for other view types. The static constructor fills a table of
 * caption texts for summary types, shared by every instance of the same T.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit.DB;

using DevExpress.Data;
using DevExpress.Utils.Svg;
using DevExpress.XtraDialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using Color = System.Drawing.Color;
using DXGridControl = DevExpress.XtraGrid.GridControl;

namespace alleBex
{

	internal sealed partial class GridNavigatorSetup<T> where T : new()
	{
		private static ImageList GridNavigatorImages { get; set; }

		private bool InModelessWindow { get; }

		private NavigatorCustomButton DuplicateButton { get; set; }
		private NavigatorCustomButton DuplicateButtonSpacer { get; set; }

		private DXGridControl Grid { get; }
		private ColumnView View { get; }
		private Document Document { get; }
		/// <summary>
		/// Both colors are read once per instance at construction, so later changes to their
		/// sources do not reach an existing setup.
		/// </summary>
		private Color ReadOnlyRowColor { get; } = ReadOnlyRowColorSource.Get();
		private Color ReadOnlyColumnColor { get; } = ControlBindings.HighlightColor;
		private Dictionary<GridColumn, ScheduleGridColumnController> Columns { get; }
		/// <summary>
		/// The value is nullable, so a column can be present here with no unit map attached.
		/// </summary>
		internal Dictionary<GridColumn, UnitTypeMap?> UserDefinedColumnInfo { get; } =
			new Dictionary<GridColumn, UnitTypeMap?>();
		private bool HasGridStates { get; }
		private Control ParentControl { get; }
		/// <summary>
		/// The default comes from EventHandlers.Instance, and the private setter lets this class
		/// swap in another predicate later.
		/// </summary>
		private Func<T, bool> ItemReadOnlyPredicate { get; set; } = EventHandlers.Instance.CanEditItem;
		private bool DimReadOnlyColumnsValue { get; set; }

		public GridColumn PendingStatusColumn { get; }
		public GridColumn ErrorStatusColumn { get; }

		private List<Action> ExecuteBeforeShow { get; } = new List<Action>();

		private static readonly Dictionary<SummaryItemType, string> summaryTypeTexts;

		/// <summary>
		/// An empty delegate as the default means the action can be invoked without a null check
		/// when nothing has been assigned.
		/// </summary>
		private Action<T, T> itemPairAction =
			delegate { };

		private Action<int> indexAction;

		private string pendingText;
		private Action<GridColumn, object> cellValueAction;
		private Action refreshAction;
		private GridColumn[] readOnlyColumns;
		private GridColumn[] editableColumns;
		private Func<Dictionary<GridColumn, IEnumerable<string>>> columnValueProvider;
		private Func<IEnumerable<T>, IEnumerable<Element>> elementSelector;
		private NavigatorCustomButton spacerButton;
		private Func<T, bool> readOnlyPredicate = EventHandlers.Instance.IsItemVisible;

		/// <summary>
		/// The property is not cached; it compares by reference each time it is read.
		/// </summary>
		private bool AllowRowEditing =>
			ReferenceEquals(StaticHolder127.Invoke(Grid), HostControlHolder.HostControl);

		public GridNavigatorSetup(ColumnView view,
			Document document, bool enableGridStates,
			Control parentControl, bool inModelessWindow, bool initializeNavigator)
		{
			Grid = view.GridControl;
			View = view;
			InModelessWindow = inModelessWindow;
			// A null document falls back to the active document.
			Document = document ?? ActiveDocumentContext.ActiveDocument;

			HasGridStates = enableGridStates;
			ParentControl = parentControl;

			// The parent control check runs before any handler is attached, so a failed
			// construction leaves the view without subscriptions.
			if (AllowRowEditing)
			{
				if (ParentControl == null)
				{
					throw new ArgumentException(ResourceStrings.GetString(141824));
				}
			}

			var gridView = GridViewCaster2.AsGridView(View);
			// For views that are not GridViews, PendingStatusColumn and ErrorStatusColumn stay
			// null.
			if (gridView != null)
			{
				if (!AllowRowEditing)
				{
					// The status columns are looked up only when row editing is not allowed and
					// the type test on T passes.
					if (ValeHolder2.Invoke(Type.GetTypeFromHandle(ThirdReferencedTypeHandle.GetTypeHandle()), typeof(T)))
					{
						SleeveTypeChecker.GetPendingAndErrorColumns(gridView, out var pendingColumn,
							out var errorColumn);

						PendingStatusColumn = pendingColumn;
						ErrorStatusColumn = errorColumn;
					}
				}

				gridView.RowCellStyle += GridView_RowCellStyle;
				StateHolder077.Invoke(gridView, GridView_CustomDraw);
				SharedHolder042.Invoke(gridView, GridView_CustomRowCellEdit);

				FontCatalog.Invoke(StaticHolder1019.Invoke(gridView), StateCodes.GetConstant(28456) != 0);
				StaticHolder1114.Invoke(SelfHolder037.Invoke(gridView), StateCodes.GetConstant(28460) != 0);
			}

			View.CustomUnboundColumnData += View_CustomUnboundColumnData;
			SingletonHolder00212.Invoke(View, View_CancelableEvent);
			CategoryVisibilityCache.Invoke(View, View_Changed);
			SingletonHolder04712.Invoke(View, View_CellValueChanged);
			View.CustomColumnSort += View_CustomColumnSort;
			View.ValidatingEditor += View_ValidatingEditor;

			// ToDictionary throws if the column source yields the same column twice.
			Columns = StaticHolder0616.Invoke(view).ToDictionary(column => column,
				EventHandlers.Instance.CreateColumnTracker);

			// The navigator is set up only on request, and only after Columns has been filled.
			if (initializeNavigator)
			{
				InitializeGridNavigator();
			}

			AttachListChangedHandler();

			StaticHolder87.Invoke(View.GridControl, Grid_Changed);
		}

		/// <summary>
		/// This runs once for each closed generic type. Dictionary.Add throws if two of the
		/// constants map to the same SummaryItemType.
		/// </summary>
		static GridNavigatorSetup()
		{
			var dictionary = new Dictionary<SummaryItemType, string>();

			dictionary.Add((SummaryItemType)StateCodes.GetConstant(28464), Holder111.Get());
			dictionary.Add((SummaryItemType)StateCodes.GetConstant(28468), SingletonHolder02310.Get());
			dictionary.Add((SummaryItemType)StateCodes.GetConstant(28472), SingletonHolder1028.Get());
			dictionary.Add((SummaryItemType)StateCodes.GetConstant(28476), SummaryCaptionHolder.Get());
			dictionary.Add((SummaryItemType)StateCodes.GetConstant(28480), InstanceHolder08910.Get());

			summaryTypeTexts = dictionary;
		}
	}
}
