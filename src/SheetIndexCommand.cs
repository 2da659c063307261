/*
 * Runs a two-step pick in Revit, then hands the result to a sheet export run inside a transaction.
 * First the user picks elements until they yield an acceptable set of distinct names, unless
 * MessageIcons.Value already supplies a name. That name finds a SpoolEntry, whose equipment
 * elements and assemblies become the preselection for a second pick. The second pick, the first
 * root element and the sheets keyed by name are stored in an ExportContext. Its Export method runs
 * under a transaction. FilterPredicates and CachedSelectors cache the delegates passed to filters
 * and LINQ calls in static fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using SelectionFilter = alleBex.Core.Revit.SelectionFilter.SelectionFilter;

namespace alleBex
{
	[Transaction(TransactionMode.Manual)]
	[Regeneration(RegenerationOption.Manual)]
	internal sealed partial class SheetIndexCommand : CommandBase2
	{
		/// <summary>
		/// Each static delegate field starts null and is assigned the first time Execute needs it,
		/// from a method on the shared Instance, so later runs reuse the same delegate.
		/// </summary>
		[Serializable]
		internal sealed class FilterPredicates
		{
			public static Predicate<Element> ElementFilter;

			public static Predicate<Element> SelectableFilter;

			public static Func<Element, Reference> ReferenceSelector;

			public static Func<ViewSheet, ViewSheet> SheetIdentity;

			public static Action<Element> ElementAction;

			public static readonly FilterPredicates Instance = NodeMarker.Create();

			internal bool IsNamedElement(Element element)
			{
				// An element qualifies only if it is non-null, passes the validity check and has a
				// name with text.
				if (element != null && StaticHolder0253.IsValid(element) && TextUtilities.HasText(ElementNames.GetName(element)))
				{
					return true;
				}
				return false;
			}

			internal bool IsSelectableElement(Element element)
			{
				// Visibility is checked only for supported, non-excluded elements; every other
				// element gives false.
				if (ConnectorFilters.IsSupported(element) && !ConnectorFilters.IsExcluded(element))
				{
					return ConnectorFilters.IsVisible(element);
				}
				return false;
			}

			internal Reference ToReference(Element element)
			{
				return ElementReferenceFactory.Create(element);
			}

			/// <summary>
			/// Used as the value selector when sheets are put into the name-keyed dictionary in
			/// Execute.
			/// </summary>
			internal ViewSheet Identity(ViewSheet sheet)
			{
				return sheet;
			}

			internal void Process(Element element)
			{
				ElementNames.Refresh(element);
			}
		}

		private sealed partial class ExportContext
		{
			/// <summary>
			/// Execute fills these fields before passing context.Export to the transaction.
			/// </summary>
			public IEnumerable<Element> selectedElements;

			public string sheetName;

			public SpoolEntry sheetExporter;

			public Element[] rootElements;

			public Document document;

			public SelectionFilter selectionFilter;

			public Dictionary<string, ViewSheet> sheetsByName;

			public Action<string> messageSink;

			/// <summary>
			/// Writes through the document field, so that field must be set before this is called.
			/// </summary>
			internal void ShowMessage(string text)
			{
				DocumentLog.Write(document, text);
			}
		}

		private sealed class ElementExclusion
		{
			public HashSet<ElementId> ElementIds;

			internal bool IsNotExcluded(Element element)
			{
				return SingletonHolder0828.Matches(ElementIds, ConstantHolder632.GetId(element));
			}
		}

		private sealed class NameMatcher
		{
			public string namePattern;

			internal bool MatchesName(Element element)
			{
				return StringEquality.Matches(ElementNames.GetName(element), namePattern);
			}
		}

		private static class CachedSelectors
		{
			public static Func<Element, string> ElementNameSelector;

			public static Func<ViewSheet, string> SheetNameSelector;
		}

		/// <summary>
		/// Static backing field, so the value is shared by every instance of the command.
		/// </summary>
		private static string helpLinkUrl;

		protected override string ButtonText => Wren.GetText();

		public override string ToolTip => alleBex.ToolTipText.GetText();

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

		public override string Description => DescriptionText.GetText();

		public override Stream IconResource => ResourceLoader2.OpenStream(IconResourceNames.GetAssembly(), ResourceStrings.GetString(206745));

		protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			ExportContext context = new ExportContext();
			UIDocument uiDocument = SelfHolder0123.GetActiveUIDocument(InstanceHolder01811.GetApplication(commandData));
			context.document = SelfHolder063.GetDocument(uiDocument);
			context.sheetName = MessageIcons.Value;
			ElementFilter2 spoolFilter = SelfInstanceHolder04.Create(SharedHolder0172.GetSettings(), context.document).BuildFilter((alleBex.Core.Revit.Settings.SelectionConfigurationFeatures)StateCodes.GetConstant(45144), out SelectionFilter spoolSelectionFilter);
			ElementFilter2 filterBuilder = spoolFilter;
			Predicate<Element> predicate;
			// Reuses the cached delegate when present, otherwise creates it and stores it.
			if ((predicate = FilterPredicates.ElementFilter) == null)
			{
				predicate = (FilterPredicates.ElementFilter = FilterPredicates.Instance.IsNamedElement);
			}
			filterBuilder.AddCondition(predicate);
			// Skipped when MessageIcons.Value is non-null; otherwise repeats until one pick yields
			// an accepted name, and cancelling the prompt returns at once.
			while (context.sheetName == null)
			{
				if (!SelectionHelper.TrySelect(spoolFilter, uiDocument, StateCodes.GetConstant(45148) != 0, Clipper.GetPrompt(), out IEnumerable<Element> pickedElements, null, StateCodes.GetConstant(45152) != 0, StateCodes.GetConstant(45156) != 0))
				{
					return (Result)StateCodes.GetConstant(45160);
				}
				// Duplicate names collapse, e.g. picks named A, A, B give {A, B}, count 2; if that
				// exceeds the limit, the error dialog shows and the loop asks again.
				IEnumerable<string> names = pickedElements.Select(CachedSelectors.ElementNameSelector ?? (CachedSelectors.ElementNameSelector = ElementNames.GetName)).Distinct();
				if (names.Count() > StateCodes.GetConstant(45164))
				{
					MessageDialog.Show(SelectionErrorTitle.GetText(), SelectionErrorText.GetText());
				}
				else
				{
					context.sheetName = names.First();
				}
				// Clears the selection on every pass, whether or not a name was accepted.
				ConnectorFilters.ClearSelection(Holder0284.GetSelection(uiDocument));
			}
			// Looks up spool entries by the chosen name and takes one by index.
			SpoolEntry spoolEntry = SpoolEntry.FindByName(context.document, StateCodes.GetConstant(45168) != 0, StateCodes.GetConstant(45172) != 0, context.sheetName)[StateCodes.GetConstant(45176)];
			Element[] equipmentElements = SurveyForm.GetElements(spoolEntry);
			AssemblyInstance[] assemblyInstances = InstanceHolder0902.GetAssemblies(spoolEntry);
			context.rootElements = spoolEntry.GetRootElements(StateCodes.GetConstant(45180) != 0);
			ElementFilter2 elementFilter = SelfInstanceHolder04.Create(SharedHolder0172.GetSettings(), context.document).BuildFilter((alleBex.Core.Revit.Settings.SelectionConfigurationFeatures)StateCodes.GetConstant(45184), out context.selectionFilter);
			elementFilter.AddCondition(FilterPredicates.SelectableFilter ?? (FilterPredicates.SelectableFilter = FilterPredicates.Instance.IsSelectableElement));
			// Equipment elements and assemblies that pass the second filter become preselected
			// references in the second prompt.
			List<Reference> preselectedReferences = equipmentElements.Concat<Element>(assemblyInstances)
				.Where(elementFilter.AllowElement)
				.Select(FilterPredicates.ReferenceSelector ?? (FilterPredicates.ReferenceSelector = FilterPredicates.Instance.ToReference))
				.ToList();
			// If the second prompt fails or is cancelled, the command returns before any
			// transaction runs.
			if (!SelectionHelper.TrySelect(elementFilter, uiDocument, StateCodes.GetConstant(45188) != 0, StaticHolder684.GetPrompt(), out context.selectedElements, preselectedReferences, StateCodes.GetConstant(45192) != 0, StateCodes.GetConstant(45196) != 0))
			{
				return (Result)StateCodes.GetConstant(45200);
			}
			SessionState.Reset();
			// The first root element seeds a new SpoolEntry; First throws if the array is empty.
			Element rootElement = context.rootElements.First();
			context.sheetExporter = new SpoolEntry(rootElement);
			context.sheetExporter.SetSheets(ViewSheetSequenceHolder.ViewSheets);
			context.sheetExporter.SetElements(context.selectedElements);
			// ToDictionary throws ArgumentException if two sheets share a name.
			context.sheetsByName = SpoolEntry.GetSheets(context.document, MessageIcons.Value).ToDictionary(CachedSelectors.SheetNameSelector ?? (CachedSelectors.SheetNameSelector = ElementNames.GetName), FilterPredicates.SheetIdentity ?? (FilterPredicates.SheetIdentity = FilterPredicates.Instance.Identity));
			// The transaction name combines the command name, a resource string and the sheet
			// label; context.Export is the work run inside it.
			TransactionStatus transactionStatus = ConnectorFilters.RunTransaction(context.document, Holder1053.Format(new SheetIndexCommand().CommandName, ResourceStrings.GetString(1836), SlotHolder972.GetSheetLabel(context.sheetExporter)), context.Export);
			return (Result)StateCodes.GetConstant(45204);
		}
	}
}
