/*
 * Switches the active Revit view to one the user picks from a list of the document's views.
 * Execute collects every View, keeps those that pass a category test and a template-flag test, and
 * offers them in a picker sorted by label, with the current active view preselected. The chosen id
 * is stored in a ViewFilterContext so that IsSelectedView can find the matching view, which is
 * then made active. The filter and projection delegates are created on first use and kept in
 * static fields of DelegateCache.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex;

/// <summary>
/// Manual transaction mode means Revit opens no transaction around Execute.
/// </summary>
[Transaction(TransactionMode.Manual)]
[Regeneration(RegenerationOption.Manual)]
internal sealed class ViewPickerCommand : CommandBase2
{
	private static string helpLinkUrl;

	protected override string ButtonText => ButtonTextString.Get();

	public override string ToolTip => ToolTipString.Get();

	internal static string HelpLinkUrl
	{
		get
		{
			return helpLinkUrl;
		}
		set
		{
			helpLinkUrl = value;
		}
	}

	public override string CommandName => CommandNameString.Get();

	public override Stream IconResource => ResourceLoader2.LoadStream(IconResourceNames.Get(), ResourceStrings.Get(153494));

	public ViewPickerCommand()
	{
	}

	protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
	{
		ViewFilterContext context = new ViewFilterContext();
		context.UiDocument = DocumentAccessor.Invoke(CommandDataAccessor.Invoke(commandData));
		// A class filter on a collector returns elements of the View type, which are then cast to
		// View.
		IEnumerable<Autodesk.Revit.DB.View> views = Enumerable.Cast<Autodesk.Revit.DB.View>((IEnumerable)ElementsReader.Invoke(ClassFilter.Get(CollectorFactory.Get(ElementSettingsReader.Invoke(context.UiDocument)), AssemblyLookup.Get(ViewTypeHandle.GetHandle()))));
		Func<Autodesk.Revit.DB.View, bool> categoryFilter = DelegateCache.IsCategoryIncludedFilter;
		// The delegate is created on the first run and reused from the static field on later runs.
		if ((object)categoryFilter == null)
		{
			categoryFilter = new Func<Autodesk.Revit.DB.View, bool>(DelegateCache.Instance.IsCategoryIncluded);
			DelegateCache.IsCategoryIncludedFilter = categoryFilter;
		}
		// The category filter runs before the template-flag filter. The result is kept as an array
		// because it is enumerated three times: for the active view, for the picker entries and
		// for the final lookup.
		Autodesk.Revit.DB.View[] array = Enumerable.ToArray<Autodesk.Revit.DB.View>(Enumerable.Where<Autodesk.Revit.DB.View>(Enumerable.Where<Autodesk.Revit.DB.View>(views, categoryFilter), DelegateCache.IsAcceptedView ?? (DelegateCache.IsAcceptedView = new Func<Autodesk.Revit.DB.View, bool>(DelegateCache.Instance.IsViewTemplate))));
		// This is null when the active view was filtered out or nothing matches it. The code below
		// then substitutes an invalid id as the picker's default.
		Autodesk.Revit.DB.View activeView = Enumerable.FirstOrDefault<Autodesk.Revit.DB.View>(array, new Func<Autodesk.Revit.DB.View, bool>(context.IsActiveView));
		ElementId arg;
		if (activeView == null)
		{
			arg = null;
		}
		else
		{
			arg = ElementIdAccessor.Get(activeView);
		}
		if (arg == null)
		{
			arg = InvalidElementId.Get();
		}
		ElementId activeViewId = arg;
		// Entries become (id, label) pairs, are sorted by label and are turned into an id-to-label
		// dictionary. ToDictionary throws on a duplicate key, so each view id must appear once.
		// Name and label both read Item2, so the sort order and the displayed text agree.
		context.SelectedViewId = ControlBindings.ShowPicker<ElementId>(Enumerable.ToDictionary<(ElementId, string), ElementId, string>(Enumerable.OrderBy<(ElementId, string), string>(Enumerable.Select<Autodesk.Revit.DB.View, (ElementId, string)>(array, DelegateCache.ToNameTuple ?? (DelegateCache.ToNameTuple = new Func<Autodesk.Revit.DB.View, (ElementId, string)>(DelegateCache.Instance.CreateViewEntry))), DelegateCache.GetTupleName ?? (DelegateCache.GetTupleName = new Func<(ElementId, string), string>(DelegateCache.Instance.GetEntryName))), DelegateCache.GetTupleId ?? (DelegateCache.GetTupleId = new Func<(ElementId, string), ElementId>(DelegateCache.Instance.GetEntryId)), DelegateCache.GetTupleLabel ?? (DelegateCache.GetTupleLabel = new Func<(ElementId, string), string>(DelegateCache.Instance.GetEntryLabel))), ActiveDocumentContext.Current, CommandOwner.Invoke(this), CommandName, DialogCaption.Get(), HelpLink, activeViewId, null);
		// An invalid returned id ends the command here with a status code and leaves the active
		// view unchanged.
		if (!ConnectorFilters.IsValid(context.SelectedViewId))
		{
			return (Result)StateCodes.Get(31708);
		}
		// The selected id came from this same array, so First finds a match.
		ActiveViewSetter.Invoke(context.UiDocument, Enumerable.First<Autodesk.Revit.DB.View>(array, new Func<Autodesk.Revit.DB.View, bool>(context.IsSelectedView)));
		return (Result)StateCodes.Get(31712);
	}

	[Serializable]
	internal sealed class DelegateCache
	{
		public static Func<Autodesk.Revit.DB.View, bool> IsCategoryIncludedFilter;

		public static Func<Autodesk.Revit.DB.View, bool> IsAcceptedView;

		public static Func<Autodesk.Revit.DB.View, (ElementId, string)> ToNameTuple;

		public static Func<(ElementId, string), string> GetTupleName;

		public static Func<(ElementId, string), ElementId> GetTupleId;

		public static Func<(ElementId, string), string> GetTupleLabel;

		public static readonly DelegateCache Instance = new DelegateCache();

		public DelegateCache()
		{
		}

		internal bool IsCategoryIncluded(Autodesk.Revit.DB.View view)
		{
			// A view without a category gets a fixed outcome from StateCodes. Otherwise the
			// validity of its category id decides.
			Category category = ElementCategoryGetter.Invoke(view);
			if (category == null)
			{
				return StateCodes.Get(124408) != 0;
			}
			return ConnectorFilters.IsValid(CategoryIdGetter.Get(category));
		}

		internal bool IsViewTemplate(Autodesk.Revit.DB.View view)
		{
			// The template flag, as 1 or 0, is compared with a configured code, so that code
			// decides which views are kept.
			return (TemplateChecker.Invoke(view) ? 1 : 0) == StateCodes.Get(124412);
		}

		internal (ElementId, string) CreateViewEntry(Autodesk.Revit.DB.View view)
		{
			// The view-type label and the view name are combined through a format string to give
			// the text shown in the picker.
			return (ElementIdAccessor.Invoke(view), MessageFormatter.Get(LabelFormatter.Invoke(ViewTypeLabels.Get(), ViewTypeGetter.Invoke(view)), ResourceStrings.Get(31667), NameGetter.Invoke(view)));
		}

		internal string GetEntryName((ElementId, string) entry)
		{
			return entry.Item2;
		}

		internal ElementId GetEntryId((ElementId, string) entry)
		{
			return entry.Item1;
		}

		internal string GetEntryLabel((ElementId, string) entry)
		{
			return entry.Item2;
		}
	}

	private sealed class ViewFilterContext
	{
		public UIDocument UiDocument;

		public ElementId SelectedViewId;

		public ViewFilterContext()
		{
		}

		internal bool IsActiveView(Autodesk.Revit.DB.View view)
		{
			// The active view is read again on each call rather than cached.
			return ElementIdEquality.Get(ElementIdAccessor.Invoke(view), ElementIdAccessor.Invoke(ActiveViewGetter.Invoke(UiDocument)));
		}

		internal bool IsSelectedView(Autodesk.Revit.DB.View view)
		{
			return ElementIdEquality.Get(ElementIdAccessor.Invoke(view), SelectedViewId);
		}
	}
}
