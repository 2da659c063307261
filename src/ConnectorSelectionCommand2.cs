/*
 * A Revit command that joins a free connector on picked elements to a free connector on a target
 * picked afterwards. Execute builds a selection filter narrowed by Cache.IsCandidate. It then
 * reads the multi-select modifier to choose a path. ConnectRepeatedly handles one element and one
 * target per pass until the user stops. ConnectMultiple takes one batch of elements and one batch
 * of targets. Both paths find connector pairs through TryGetConnectors and join each pair in
 * ConnectPair, which runs inside its own transaction. The small nested classes hold the state that
 * the selection predicates capture, including the last connector pair and id array that a
 * successful match wrote.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
	/// <summary>
	/// Connect Selected
	/// </summary>
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]
	internal sealed partial class ConnectorSelectionCommand2 : ExternalCommandBase
	{
		private const int DefaultCount = 3;

		/// <summary>
		/// Static backing field for HelpLinkUrl, so every instance of the command shares one value.
		/// </summary>
		private static string helpLinkUrl;

		/// <summary>
		/// Construct
		/// </summary>
		public ConnectorSelectionCommand2() : base()
		{
		}

		/// <summary>
		/// Button Text
		/// </summary>
		protected override string ButtonText
		{
			get { return TypeHolder108.Get(); }
		}

		/// <summary>
		/// Tooltip
		/// </summary>
		public override string ToolTip
		{
			get { return StaticHolder886.Get(); }
		}

		/// <summary>
		/// Long Description
		/// </summary>
		protected override string LongDescription
		{
			get { return ResourceStrings.GetString(154357); }
		}

		/// <summary>
		/// Help Link Url
		/// </summary>
		internal static string HelpLinkUrl
		{
			get { return helpLinkUrl; }
			set { helpLinkUrl = value; }
		}

		/// <summary>
		/// Class Name Attribute
		/// </summary>
		public override string ClassName
		{
			get { return SelfHolder0363.Get(); }
		}

		/// <summary>
		/// Icon Resource
		/// </summary>
		public override Stream IconResource
		{
			get { return ResourceLoader2.LoadStream(IconResourceNames.Get(), ResourceStrings.GetString(154394)); }
		}

		/// <summary>
		/// Execute alleBex command
		/// </summary>
		protected override Result Execute(ExternalCommandData commandData,
			ref string message, ElementSet elements)
		{
			UIDocument uidoc = SelfHolder0123.Invoke(InstanceHolder01811.Invoke(commandData));
			// The modifier is read once, before any picking, and fixes the mode for the whole run.
			bool multiSelect = ControlBindings.IsMultiSelectModifierDown(uidoc);
			// ConnectorFilters is set up from the active document before any filter runs, because
			// FindEntry and ConnectorSearch call into it during selection.
			ConnectorFilters.Initialize(Holder0284.Invoke(uidoc));

			// Select main elements

			alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionFilter;

			ElementFilter2 filter = SelfInstanceHolder04.Invoke(SharedHolder0172.Get(), SelfHolder063.Invoke(uidoc))
				.CreateFilter(
					(SelectionConfigurationFeatures)StateCodes.GetConstant(32264),
				out selectionFilter);

			// The predicate around Cache.Instance.IsCandidate is built on first use and kept in a
			// static field, so later runs reuse the same delegate.
			filter.Where(Cache.Filter ?? (Cache.Filter = new Predicate<Element>(Cache.Instance.IsCandidate)));

			if (!multiSelect)
			{
				return ConnectRepeatedly(uidoc, filter);
			}

			return ConnectMultiple(uidoc, filter);
		}

		/// <summary>
		/// Each pass picks one element and then a target for it. The loop has no other exit than a
		/// failed or cancelled pick, so the user keeps joining pairs until they back out.
		/// isSuccessful changes only after a ConnectPair call that succeeds, and the returned
		/// Result is chosen from it.
		/// </summary>
		private Result ConnectRepeatedly(UIDocument uidoc, ElementFilter2
			filter)
		{
			Document doc = SelfHolder063.Invoke(uidoc);
			bool isSuccessful = StateCodes.GetConstant(32336) != 0;

			while (true)
			{
				if (!SelectionHelper.TrySelect(filter, uidoc, StateCodes.GetConstant(32340) != 0,
					SingletonHolder65.Get(), out IEnumerable<Element> selectedElements, null,
					StateCodes.GetConstant(32344) != 0, StateCodes.GetConstant(32348) != 0))
				{
					break;
				}

				// Only the first element of the selection is used in each pass.
				Element elementToEdit = selectedElements.First();

				if (!TrySelectTarget(uidoc, elementToEdit, StaticHolder53.Get(), out Connector firstConnector, out Connector secondConnector, out ICollection<ElementId> elementIds))
				{
					break;
				}

				if (ConnectPair(doc, elementIds.ToArray(), firstConnector, secondConnector))
				{
					isSuccessful = StateCodes.GetConstant(32352) != 0;
				}
			}

			return !isSuccessful ? (Result)StateCodes.GetConstant(32356) : (Result)StateCodes.GetConstant(32360);
		}

		/// <summary>
		/// Validation runs before the transaction is created, so ids that fail the check never open
		/// a transaction.
		/// </summary>
		private bool ConnectPair(Document doc, ElementId[]
			elementIds, Connector connector1, Connector
			connector2)
		{
			if (!ValidateElements(doc, elementIds))
			{
				return StateCodes.GetConstant(32364) != 0;
			}

			// The finally block disposes the transaction on every exit, including the early return
			// from the error dialog.
			Transaction transaction = Zephyrus.Get(doc, CommandName);
			try
			{
				TransactionStatus txStatus = Chunk.Invoke(transaction);

				ICollection<ElementId> prevState = StaticHolder1062.Invoke(
					doc, elementIds);

				SingletonHolder0535.Invoke(doc);

				// Any exception from joining is caught and the user is asked whether to go on.
				// Declining returns at once, so the call on the transaction after this block is
				// skipped. Accepting continues to that call as if nothing failed.
				try
				{
					bool isConnectedAtStart = ConnectElements(connector1, connector2, doc);
					// FinishConnection regenerates the document before it tests the connection, so
					// the test sees the join just made.
					bool isConnectedAtEnd = FinishConnection(connector1, connector2, doc);
				}
				catch (System.Exception)
				{
					if (!MessageDialog.Confirm(SingletonHolder35.Get(),
						ConnectErrorText.Get()))
					{
						return StateCodes.GetConstant(32368) != 0;
					}
				}

				TransactionStatus txStatus2 = SingletonHolder0707.Invoke(transaction);

				return StateCodes.GetConstant(32372) != 0;
			}
			finally
			{
				if (transaction != null)
				{
					DisposeHelper.DisposeObject(transaction);
				}
			}
		}

		private bool ValidateElements(Document doc,
			IEnumerable<ElementId> elementIds)
		{
			// The document is captured in an object so that IsInDocument can be passed to Any as a
			// method group.
			DocumentFilter documentFilter = new DocumentFilter();

			documentFilter.Document = doc;

			// Any stops at the first id that passes, and it shows the message at most once. An
			// empty id list shows nothing and falls through to the last return.
			if (elementIds.Any(documentFilter.IsInDocument))
			{
				MessageDialog.Show(Holder0332.Get(MissingElementsText.Get(), CommandName), MessageIcons.Value);

				return StateCodes.GetConstant(32376) != 0;
			}

			return StateCodes.GetConstant(32380) != 0;
		}

		private bool TrySelectTarget(UIDocument uidoc, Element element,
			string prompt, out Connector connector1, out Connector
			connector2, out ICollection<ElementId> elementIds)
		{
			PairSelection selection = new PairSelection();

			selection.Owner = this;
			selection.Element = element;

			// The out values are cleared first, so the early return leaves all three null.
			connector1 = null;
			connector2 = null;
			elementIds = null;

			// Tag carries the ParameterOptions for the held element, and IsMatch passes it to
			// TryGetConnectors as the options.
			selection.Tag =
				ParameterOptions.Create(
					selection.Element,
					StateCodes.GetConstant(32412) != 0,
					ElementFilterCache.ElementFilter);

			// These are starting values only. IsMatch overwrites them whenever TryGetConnectors
			// succeeds.
			selection.ElementIds = ElementIdArrayHolder.Value;

			selection.FirstConnector = TerminalHolder.Terminal;

			selection.SecondConnector = TerminalHolder.Terminal;

			Predicate<Element>[] predicates =
				ElementPredicateArrayFactory.CreateElementPredicateArray(
					StateCodes.GetConstant(32416));

			// One slot of the predicate array becomes selection.IsMatch. Testing a candidate
			// therefore runs TryGetConnectors against the held element and stores the pair it
			// found.
			predicates[StateCodes.GetConstant(32420)] =
				new Predicate<Element>(selection.IsMatch);

			if (!SelectionHelper.TrySelect(
				new ElementFilter2(predicates),
				uidoc,
				StateCodes.GetConstant(32424) != 0,
				prompt, out IEnumerable<Element> pickedElements,
				null,
				StateCodes.GetConstant(32428) != 0,
				StateCodes.GetConstant(32432) != 0))
			{
				return StateCodes.GetConstant(32436) != 0;
			}

			// TryGetConnectors writes its refs only on success, so these hold the pair from the
			// last candidate that matched during selection.
			connector1 = selection.FirstConnector;
			connector2 = selection.SecondConnector;
			elementIds = selection.ElementIds;

			// Success depends on ElementIds having been set to a non-null array.
			return elementIds != null;
		}

		/// <summary>
		/// TryGetConnectors calls this hook as its last check on a connector pair.
		/// </summary>
		protected override bool IsCompatible(Connector c1, Connector c2)
		{
			return ExternalCommandBase.AreCompatible(c1, c2);
		}

		/// <summary>
		/// Connects the runs of all picked elements to the target picked next, each pair in its
		/// own transaction; one joined pair is enough for success.
		/// </summary>
		private Result ConnectMultiple(UIDocument uidoc, ElementFilter2 filter)
		{
			Document doc = SelfHolder063.Invoke(uidoc);
			if (!SelectionHelper.TrySelect(filter, uidoc, true, null, out IEnumerable<Element> selectedElements, null, true, true))
			{
				return Result.Cancelled;
			}

			// An element on a run that an earlier element already stands for is left out.
			ConnectorLookup lookup = new ConnectorLookup();
			lookup.Owner = this;
			// Entries starts empty and grows by copying, so the picked order is kept and each
			// accepted entry is appended once.
			lookup.Entries = Array.Empty<(Element Element, ParameterOptions Options)>();
			// The pair factory is cached in a static field, the same way as Cache.Filter.
			foreach ((Element Element, ParameterOptions Options) entry in selectedElements.Select(Cache.PairSelector ?? (Cache.PairSelector = Cache.Instance.CreatePair)))
			{
				if (!lookup.ContainsEntry(entry))
				{
					lookup.Entries = lookup.Entries.Concat(new[] { entry }).ToArray();
				}
			}

			// FindEntry decides which elements may be picked as targets. It also writes the
			// lookup's connector fields, but TryMatch below finds the pair again for each entry.
			if (!SelectionHelper.TrySelect(new ElementFilter2(lookup.FindEntry), uidoc, false, null, out IEnumerable<Element> targets, null, false, true))
			{
				return Result.Cancelled;
			}

			bool isSuccessful = false;
			// Every target is tried against every entry. For example, two entries and three
			// targets give up to six ConnectPair calls, each in its own transaction.
			foreach (Element target in targets)
			{
				foreach ((Element Element, ParameterOptions Options) entry in lookup.Entries)
				{
					((Connector second, Connector first, ElementId[] elementIds), bool matched) = lookup.TryMatch(entry, target);
					// TryMatch returns the candidate's connector first, so first here is the
					// connector found on the entry's element.
					if (matched && ConnectPair(doc, elementIds, first, second))
					{
						isSuccessful = true;
					}
				}
			}

			return isSuccessful ? Result.Succeeded : Result.Failed;
		}

		/// <summary>
		/// Lets the document settle after the join and tells whether the two stay connected.
		/// </summary>
		private static bool FinishConnection(Connector connector1, Connector connector2, Document doc)
		{
			doc.Regenerate();
			return connector1.IsConnectedTo(connector2);
		}

		/// <summary>
		/// Finds a free connector on the element and one on the candidate that fit together, and
		/// the ids of the element's run apart from the pair itself.
		/// </summary>
		internal bool TryGetConnectors(ParameterOptions options, Element element, Element candidate, ref Connector secondConnector, ref Connector firstConnector, ref ElementId[] elementIds)
		{
			// An element cannot pair with itself. A null on either side also fails before any
			// search.
			if (element == null || candidate == null || candidate.Id == element.Id)
			{
				return false;
			}

			ConnectorSearch search = new ConnectorSearch();
			search.FirstElement = element;
			search.SecondElement = candidate;
			// Both TryFindConnector calls use this one set, which starts with only
			// InvalidElementId.
			search.ConnectedIds = new HashSet<ElementId> { ElementId.InvalidElementId };
			// The candidate is searched only if the element has a connector that passes, and
			// compatibility is checked last.
			if (!search.TryFindConnector(element, out Connector first) || !search.TryFindConnector(candidate, out Connector second) || !IsCompatible(first, second))
			{
				return false;
			}

			// The refs are written only here, so a failed candidate leaves the caller's earlier
			// values in place.
			firstConnector = first;
			secondConnector = second;
			elementIds = options.ElementIds.Where(search.ContainsPair).ToArray();
			return true;
		}

		/// <summary>
		/// Static delegate fields, filled lazily by Execute and ConnectMultiple, plus one shared
		/// instance that supplies their target methods.
		/// </summary>
		[Serializable]
		internal sealed class Cache
		{
			public static Predicate<Element> Filter;

			public static Func<Element, (Element Element, ParameterOptions Options)> PairSelector;

			public static readonly Cache Instance = Holder0983.Get();

			public Cache()
			{
			}

			/// <summary>
			/// A null element goes straight to the final constant. The ElementChecks result decides
			/// only when the first check passes and the second does not.
			/// </summary>
			internal bool IsCandidate(Element x)
			{
				if (x != null)
				{
					if (StaticHolder0253.Invoke(x))
					{
						if (!SlotHolder104.Invoke(x))
						{
							return (ElementChecks.Matches(GestureHandler.Get(), x) ? 1 : 0) == StateCodes.GetConstant(124780);
						}
					}
				}

				return StateCodes.GetConstant(124784) != 0;
			}

			/// <summary>
			/// Pairs the element with ParameterOptions built from it and
			/// ElementFilterCache.ElementFilter.
			/// </summary>
			internal (Element Element, ParameterOptions Options)
				CreatePair(Element x)
			{
				return (x, ParameterOptions.Create(x,
					StateCodes.GetConstant(124788) != 0,
					ElementFilterCache.ElementFilter));
			}
		}

		/// <summary>
		/// Entries are the deduplicated picks. FindEntry and TryMatch both write the three
		/// connector fields by ref, so TryMatch copies them into its returned tuple straight away.
		/// </summary>
		private sealed class ConnectorLookup
		{
			public (Element Element, ParameterOptions Options)[] Entries;

			public ConnectorSelectionCommand2 Owner;

			public Connector SecondConnector;

			public Connector FirstConnector;

			public ElementId[] ElementIds;

			internal bool ContainsEntry(
				(Element Element, ParameterOptions Options) candidate)
			{
				CandidateFilter candidateFilter = new CandidateFilter();

				candidateFilter.Candidate = candidate;

				return Entries.Any(candidateFilter.IsMatch);
			}

			/// <summary>
			/// The first entry whose options accept the target is chosen. A default tuple has null
			/// Options, and that case means no entry fits.
			/// </summary>
			internal bool FindEntry(Element target)
			{
				TargetFilter targetFilter = new TargetFilter();

				targetFilter.Target = target;

				targetFilter.Match = Entries.FirstOrDefault(targetFilter.HasTargetConnector);

				if (targetFilter.Match.Options == null)
				{
					return StateCodes.GetConstant(124792) != 0;
				}

				// This check uses the active document from ActiveDocumentContext, not the
				// UIDocument passed to the command.
				if (ConnectorFilters.GetConnectedElements(
					EbonyHolder.Invoke(Holder0284.Invoke(ActiveDocumentContext.ActiveUIDocument)),
					ActiveDocumentContext.ActiveDocument)
						.Any(targetFilter.ConnectsToCandidate))
				{
					return StateCodes.GetConstant(124796) != 0;
				}

				return Owner.TryGetConnectors(
					targetFilter.Match.Options,
					targetFilter.Match.Element,
					targetFilter.Target,
					ref SecondConnector,
					ref FirstConnector,
					ref ElementIds);
			}

			internal ((Connector, Connector, ElementId[]), bool) TryMatch(
				(Element Element, ParameterOptions Options) entry, Element target)
			{
				((Connector, Connector, ElementId[]), bool) result = default;

				// Options.Accepts is checked before the connector search, so a target it rejects
				// never reaches TryGetConnectors.
				if (!entry.Options.Accepts(target) || !Owner.TryGetConnectors(entry.Options, entry.Element, target, ref SecondConnector, ref FirstConnector, ref ElementIds))
				{
					// On failure the default result is passed through ResetConnectorPair before it
					// is returned.
					ConnectorPairResetter.ResetConnectorPair(ref result);
					return result;
				}

				return ((SecondConnector, FirstConnector, ElementIds), StateCodes.GetConstant(124800) != 0);
			}
		}

		private sealed class CandidateFilter
		{
			public (Element Element, ParameterOptions Options) Candidate;

			internal bool IsMatch(
				(Element Element, ParameterOptions Options) other)
			{
				// When Weaver.Get holds for the two elements' ids, the existing entry's options
				// decide. Otherwise a fixed constant is returned.
				if (Weaver.Get(ConstantHolder632.Invoke(Candidate.Element), ConstantHolder632.Invoke(other.Element)))
				{
					return other.Options.Accepts(Candidate.Element);
				}

				return StateCodes.GetConstant(124804) != 0;
			}
		}

		private sealed class TargetFilter
		{
			public Element Target;

			/// <summary>
			/// FindEntry sets Match before it passes ConnectsToCandidate to Any.
			/// </summary>
			public (Element Element, ParameterOptions Options) Match;

			internal bool HasTargetConnector(
				(Element Element, ParameterOptions Options) entry)
			{
				return entry.Options.Accepts(Target);
			}

			internal bool ConnectsToCandidate(Element element)
			{
				return Match.Options.Accepts(element);
			}
		}

		private sealed class DocumentFilter
		{
			public Document Document;

			internal bool IsInDocument(ElementId elementId)
			{
				return SlotHolder104.Invoke(ReminderService.Invoke(Document, elementId));
			}
		}

		private sealed class ConnectorSearch
		{
			public Element FirstElement;

			public Element SecondElement;

			public HashSet<ElementId> ConnectedIds;

			internal bool ContainsPair(ElementId elementId)
			{
				ElementId id = elementId;
				// The ids of both elements are placed in a new array, and membership in it is
				// compared with a constant.
				ElementId[] ids = ElementIdArrayFactory.CreateArray(StateCodes.GetConstant(124808));
				ids[StateCodes.GetConstant(124812)] = ConstantHolder632.Invoke(FirstElement);
				ids[StateCodes.GetConstant(124816)] = ConstantHolder632.Invoke(SecondElement);
				return (Sequences.IsAnyOf<ElementId>(id, ids) ? 1 : 0) == StateCodes.GetConstant(124820);
			}

			internal bool TryFindConnector(Element element, out Connector connector)
			{
				// An empty type array is passed to GetConnectors. The first connector that
				// IsUnconnected accepts is used, and a null result means none was found.
				connector = ConnectorFilters.GetConnectors(element, Array.Empty<ConnectorType>()).FirstOrDefault(IsUnconnected);
				return connector != null;
			}

			internal bool IsUnconnected(Connector connector)
			{
				HashSet<ElementId> connectedIds = ConnectedIds;
				Connector connected = ConnectorFilters.GetConnectedConnector(connector);
				ElementId ownerId;
				// The owner id of the connector joined to this one is used. When nothing is
				// joined, a fallback id from SelfInstanceHolder92 is used instead, and both then
				// go to SingletonHolder0828 with ConnectedIds.
				if (connected == null)
				{
					ownerId = null;
				}
				else
				{
					ownerId = ConstantHolder632.Invoke(ConnectorOwner.Get(connected));
				}

				if (ownerId is null)
				{
					ownerId = SelfInstanceHolder92.Get();
				}

				return SingletonHolder0828.Invoke(connectedIds, ownerId);
			}
		}

		/// <summary>
		/// Holds the state for the target-picking predicate. IsMatch updates the connector and id
		/// fields only when TryGetConnectors succeeds.
		/// </summary>
		private sealed class PairSelection
		{
			public ConnectorSelectionCommand2 Owner;

			public ParameterOptions Tag;

			public Element Element;

			public Connector SecondConnector;

			public Connector FirstConnector;

			public ElementId[] ElementIds;

			internal bool IsMatch(Element candidate)
			{
				return Owner.TryGetConnectors(Tag, Element, candidate, ref SecondConnector, ref FirstConnector,
					ref ElementIds);
			}
		}
	}
}
