/*
 * Runs a Revit external command that pushes parameter data from one picked set of connected
 * elements to another. Without the multi-select modifier, Execute calls
 * ElementBatchSource.NextBatch in a loop and pushes each batch as soon as it is picked. With the
 * modifier, the user first picks a scope and its related elements are grouped by normalized name.
 * Batches are then gathered inside a transaction while their elements are taken out of the working
 * list, and every gathered batch is pushed once that transaction block ends. Each push runs in its
 * own transaction through PushParameters and PushRunContext.ApplyChanges.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Electrical.Revit.ParameterPush;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace alleBex
{
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]
	internal sealed class ParameterPushCommand5 : CommandBase2
	{
		/// <summary>
		/// Holds the UI document and database document shared by NextBatch and PushBatch; Execute
		/// sets both fields before calling either.
		/// </summary>
		private sealed class ElementBatchSource
		{
			public UIDocument UiDocument;

			public Document RevitDocument;

			/// <summary>
			/// Item2 is pushed as the source elements and Item3 as the targets; Item1 is not read
			/// here.
			/// </summary>
			internal void PushBatch((bool, Element[], Element[]) value)
			{
				ParameterPushCommand5.PushParameters(RevitDocument, value.Item2, value.Item3);
			}

			/// <summary>
			/// Returns a flag, the elements connected to the first pick (Item2), and the elements
			/// connected to the accepted second pick (Item3); callers read Item1 to tell whether a
			/// batch was produced, and every cancel path returns the reset tuple.
			/// </summary>
			internal (bool, Element[], Element[]) NextBatch()
			{
				ParameterMatchFilter matchFilter = new ParameterMatchFilter();
				// The predicate is built from FilterCache.Instance on the first call and cached in
				// a static field, so later calls reuse the same delegate.
				Func<Element, bool> filterPredicate = FilterCache.FilterPredicate;
				if (filterPredicate == null)
				{
					filterPredicate = new Func<Element, bool>(FilterCache.Instance.MatchesFilter);
					FilterCache.FilterPredicate = filterPredicate;
				}
				IEnumerable<Element> elems;
				(bool, Element[], Element[]) result = default((bool, Element[], Element[]));
				// First pick; cancelling it ends the batch without any changes.
				if (!SelectionHelper.TryPickElements(ParameterPushCommand2.CreateSelectionFilter(filterPredicate), UiDocument, StateCodes.GetConstant(131960) != 0, InstanceHolderTwo7.Get(), out elems, null, StateCodes.GetConstant(131964) != 0, StateCodes.GetConstant(131968) != 0))
				{
					ElementTupleResetter.ResetElementTuple(ref result);
					return result;
				}
				Element elem = elems.First();
				// Candidates is captured here and read by HasMatchingCandidate, which filters the
				// second pick against the first pick's connected elements.
				matchFilter.Candidates = ConnectedElementCollector.Collect(elem, ElementFilterCache.ElementFilter);
				ConnectorFilters.ClearSelection(Holder0284.Invoke(UiDocument));
				Element elem2;
				double? tolerance = default(double?);
				while (true)
				{
					IEnumerable<Element> elems2;
					// The second pick is repeated each time the loop continues; its prompt is
					// built from the first element's name.
					if (!SelectionHelper.TryPickElements(ParameterPushCommand2.CreateSelectionFilter(new Func<Element, bool>(matchFilter.HasMatchingCandidate)), UiDocument, StateCodes.GetConstant(131972) != 0, Holder0332.Get(MaxScore.Get(), ParameterPushExtensions.GetElementName(elem)), out elems2, null, StateCodes.GetConstant(131976) != 0, StateCodes.GetConstant(131980) != 0))
					{
						ElementTupleResetter.ResetElementTuple(ref result);
						return result;
					}
					elem2 = elems2.First();
					alleBex.Electrical.Revit.ParameterPush.ParameterPushRunData ppRunDataFixNumbers = ConstantHolder363.Get(elem);
					double val = InstanceHolder0562.Invoke(ppRunDataFixNumbers);
					double val2 = ConnectorFilters.GetSizeOrConnectorValue(elem2, StateCodes.GetConstant(131984) != 0, StateCodes.GetConstant(131988) != 0, StateCodes.GetDouble(131992), StateCodes.GetConstant(132000) != 0);
					// Tolerance is reset on every pass before the two values are compared.
					NullableDoubleResetter.ResetNullableDouble(ref tolerance);
					if (!DoubleTolerance.AreEqual(val, val2, tolerance))
					{
						// A yes answer returns to the second pick so another element can be
						// chosen; a no answer abandons the whole batch.
						if (MessageDialog.Ask(SingletonHolderOne5.Get(), SingletonHolderOne6.Get()))
						{
							continue;
						}
						ElementTupleResetter.ResetElementTuple(ref result);
						return result;
					}
					alleBex.Electrical.Revit.ParameterPush.ParameterPushRunData ppRunDataCheckNumbers = ConstantHolder363.Get(elem2);
					// A blank value on the second element's run data accepts it at once, with no
					// further checks.
					if (TextUtilities.IsBlank(ParameterValueProvider.Invoke(ppRunDataCheckNumbers)))
					{
						break;
					}
					// When the two run values differ, the pair is still accepted if the first
					// run's slot value is at or below the threshold, or if the secondary values
					// also differ; otherwise the pair falls through to ShouldSkipRun.
					if (!StaticHolder0663.Get(ParameterValueProvider.Invoke(ppRunDataFixNumbers), ParameterValueProvider.Invoke(ppRunDataCheckNumbers)))
					{
						if (SlotHolder363.Invoke(ppRunDataFixNumbers) <= StateCodes.GetConstant(132004))
						{
							break;
						}
						if (!StaticHolder0663.Get(InstanceHolder0759.Invoke(ppRunDataFixNumbers), InstanceHolder0759.Invoke(ppRunDataCheckNumbers)))
						{
							break;
						}
					}
					// A true answer ends the loop and returns this batch; a false answer goes back
					// to picking another second element.
					if (ParameterPushCommand5.ShouldSkipRun(ppRunDataCheckNumbers))
					{
						break;
					}
				}
				ConnectorFilters.ClearSelection(Holder0284.Invoke(UiDocument));
				// The second element's connected elements are collected only after it has been
				// accepted.
				return (StateCodes.GetConstant(132008) != 0, matchFilter.Candidates, ConnectedElementCollector.Collect(elem2, ElementFilterCache.ElementFilter));
			}
		}

		private sealed class ConnectedElementSelector
		{
			public ParameterOptions options;

			/// <summary>
			/// Looks up the element through ConstantHolder632 and asks the shared options for its
			/// related elements; Execute flattens these over the whole pick.
			/// </summary>
			internal IEnumerable<Element> GetRelatedElements(Element element)
			{
				return StateHolder932.Invoke(options.GetRelated(ConstantHolder632.Invoke(element)));
			}
		}

		private sealed class ProcessedIdFilter
		{
			public HashSet<ElementId> ProcessedIds;

			/// <summary>
			/// Tests the element's id against the id set taken from the batch just gathered, so
			/// Execute can take those elements out of its working list.
			/// </summary>
			internal bool IsProcessed(Element element)
			{
				return SingletonHolder0828.Invoke(ProcessedIds, ConstantHolder632.Invoke(element));
			}
		}

		[Serializable]
		internal sealed class FilterCache
		{
			public static readonly FilterCache Instance = SingletonHolderThree4.Get();

			public static Func<Element, bool> FilterPredicate;

			/// <summary>
			/// Compares the blank-name test on the element with a fixed state constant rather than
			/// returning it directly.
			/// </summary>
			internal bool MatchesFilter(Element element)
			{
				return (TextUtilities.IsBlank(ParameterPushExtensions.GetElementName(element)) ? 1 : 0) == StateCodes.GetConstant(131956);
			}
		}

		private sealed class ParameterMatchFilter
		{
			public Element[] Candidates;

			/// <summary>
			/// A new matcher is created for each call so that Source belongs to the element under
			/// test.
			/// </summary>
			internal bool HasMatchingCandidate(Element element)
			{
				ElementIdMatcher matcher = new ElementIdMatcher();
				matcher.Source = element;
				return Sequences.None(Candidates, new Func<Element, bool>(matcher.IsSameIdAsSource));
			}
		}

		private sealed class ElementIdMatcher
		{
			public Element Source;

			internal bool IsSameIdAsSource(Element candidate)
			{
				return InstanceHolder1039.Get(ConstantHolder632.Invoke(candidate), ConstantHolder632.Invoke(Source));
			}
		}

		private sealed class GroupKeyProvider
		{
			public bool HasEmptyKey;

			/// <summary>
			/// Each call ORs into HasEmptyKey, so once a blank-key result is seen the flag stays
			/// set for this provider.
			/// </summary>
			internal string GetGroupKey(Element element)
			{
				string result = TextUtilities.Normalize(ParameterPushExtensions.GetElementName(element), MessageIcons.Value);
				HasEmptyKey |= (TextUtilities.IsBlank(result) ? 1 : 0) == StateCodes.GetConstant(132012);
				return result;
			}
		}

		private sealed class PushRunContext
		{
			public Element[] TargetElements;

			public Element FirstElement;

			public Element[] SourceElements;

			public Document RevitDocument;

			/// <summary>
			/// Pushes data from the first source element to every target, then passes the combined
			/// source and target ids to RefreshElements.
			/// </summary>
			internal void ApplyChanges()
			{
				ParameterPushApplication.PushParameterData(FirstElement, TargetElements, StateCodes.GetDouble(132016), ParameterPushDataHolder.Data);
				SingletonHolder0535.Invoke(RevitDocument);
				Document doc = RevitDocument;
				List<ElementId> exclude = TypeHolder124.Get();
				ListRangeAdder.Invoke(exclude, ConnectorFilters.GetIds(SourceElements));
				ListRangeAdder.Invoke(exclude, ConnectorFilters.GetIds(TargetElements));
				ParameterPushApplication.RefreshElements(doc, NullToken.Invoke(exclude), OpaqueValueHolder.Value);
			}
		}

		protected override string ButtonText
		{
			get
			{
				return InstanceHolder07610.Get();
			}
		}

		public override Stream IconResource
		{
			get
			{
				return ResourceLoader2.GetStream(IconResourceNames.Get(), ResourceStrings.GetString(277235));
			}
		}

		protected override string AvailabilityClassName => Holder0332.Get(StaticHolder11116.Get(), ResourceStrings.GetString(276712));

		public override string ToolTip => ResourceStrings.GetString(277122);

		protected override bool IsEnabled => StateCodes.GetConstant(64972) != 0;

		/// <summary>
		/// Chooses the batch workflow by checking whether the multi-select modifier key is down.
		/// </summary>
		protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			ElementBatchSource batchSource = new ElementBatchSource();
			batchSource.UiDocument = SelfHolder0123.Invoke(InstanceHolder01811.Invoke(commandData));
			batchSource.RevitDocument = SelfHolder063.Invoke(batchSource.UiDocument);
			if (ControlBindings.IsMultiSelectModifierDown(batchSource.UiDocument))
			{
				IEnumerable<Element> elems;
				if (!SelectionHelper.TryPickElements(ParameterPushCommand2.CreateSelectionFilter(ElementFilterCache.ElementFilter), batchSource.UiDocument, StateCodes.GetConstant(64976) != 0, PrismHolder.Get(), out elems, null, StateCodes.GetConstant(64980) != 0, StateCodes.GetConstant(64984) != 0))
				{
					return (Result)StateCodes.GetConstant(64988);
				}
				ConnectorFilters.ClearSelection(Holder0284.Invoke(batchSource.UiDocument));
				ConnectedElementSelector selector = new ConnectedElementSelector();
				selector.options = new ParameterOptions(batchSource.RevitDocument, StateCodes.GetConstant(64992) != 0, ElementFilterCache.ElementFilter);
				List<Element> list = elems.SelectMany(selector.GetRelatedElements).ToList();
				(int Count, bool HasEmptyKey) tuple = CountGroups(list);
				if (!tuple.HasEmptyKey)
				{
					MessageDialog.Show(RouteTable.Get(), MessageIcons.Value);
					return (Result)StateCodes.GetConstant(64996);
				}
				if (tuple.Count < StateCodes.GetConstant(65000))
				{
					MessageDialog.Show(SharedInstanceHolder39.Get(), MessageIcons.Value);
					return (Result)StateCodes.GetConstant(65004);
				}
				List<(bool, Element[], Element[])> hits = SelfInstanceHolder312.Get();
				// Batches are only gathered inside this transaction; no push happens until after
				// the using block ends.
				using (Transaction transaction = Zephyrus.Get(batchSource.RevitDocument, ResourceStrings.GetString(277310)))
				{
					TransactionStatus transactionStatus = Chunk.Invoke(transaction);
					InstanceHolder443.Invoke(StaticHolder0775.Invoke(batchSource.UiDocument), ConnectorFilters.GetIds(list).ToArray());
					View originatingView = StaticHolder0775.Invoke(batchSource.UiDocument);
					while (true)
					{
						// The groups are recounted on every pass, since the list changes at the
						// end of each pass; the loop stops when the count falls to the threshold,
						// the flag clears, or a pick is cancelled.
						var tuple2 = CountGroups(list);
						if (!tuple2.HasEmptyKey || tuple2.Count <= StateCodes.GetConstant(65008))
						{
							break;
						}
						ProcessedIdFilter processedFilter = new ProcessedIdFilter();
						var tuple3 = batchSource.NextBatch();
						if (!tuple3.Item1)
						{
							break;
						}
						ListAppender.Invoke(hits, tuple3);
						// The ids come from both halves of the batch, so source and target
						// elements both count as processed.
						processedFilter.ProcessedIds = Sequences.ToSet<ElementId>(ConnectorFilters.GetIds(tuple3.Item3.Concat(tuple3.Item2)));
						StaticHolder896.Invoke(list, new Predicate<Element>(processedFilter.IsProcessed));
						Holder0352.Invoke(originatingView, processedFilter.ProcessedIds);
					}
				}
				// Each gathered batch is pushed in its own transaction through PushBatch, in the
				// order it was picked.
				StaticHolder183.Invoke(hits, new Action<(bool, Element[], Element[])>(batchSource.PushBatch));
			}
			else
			{
				(bool Item1, Element[] Item2, Element[] Item3) tuple4;
				// Each batch is pushed as soon as it is picked; the loop ends at the first
				// cancelled pick.
				do
				{
					tuple4 = batchSource.NextBatch();
					if (!tuple4.Item1)
					{
						break;
					}
					PushParameters(batchSource.RevitDocument, tuple4.Item2, tuple4.Item3);
				}
				while (tuple4.Item1);
				return (Result)StateCodes.GetConstant(65012);
			}
			return (Result)StateCodes.GetConstant(65016);
		}

		/// <summary>
		/// Count() enumerates the grouping and so runs GetGroupKey on every element before
		/// HasEmptyKey is read, because tuple elements are evaluated left to right.
		/// </summary>
		private static (int Count, bool HasEmptyKey) CountGroups(IEnumerable<Element> elements)
		{
			GroupKeyProvider keyProvider = new GroupKeyProvider();
			keyProvider.HasEmptyKey = StateCodes.GetConstant(65020) != 0;
			return (elements.GroupBy(keyProvider.GetGroupKey).Count(), keyProvider.HasEmptyKey);
		}

		/// <summary>
		/// The first source element provides the run data whose value goes into the transaction
		/// name; an empty source array would throw at First().
		/// </summary>
		private static void PushParameters(Document doc, Element[] sourceElements, Element[] targetElements)
		{
			PushRunContext context = new PushRunContext();
			context.TargetElements = targetElements;
			context.RevitDocument = doc;
			context.SourceElements = sourceElements;
			context.FirstElement = context.SourceElements.First();
			alleBex.Electrical.Revit.ParameterPush.ParameterPushRunData ppRunData = ConstantHolder363.Get(context.FirstElement);
			TransactionStatus transactionStatus = ConnectorFilters.RunInTransaction(context.RevitDocument, DefaultInstanceHolder105.Get(ResourceStrings.GetString(277357), ParameterValueProvider.Invoke(ppRunData)), new Action(context.ApplyChanges));
		}

		/// <summary>
		/// The prompt depends on the run's slot value: at or below the threshold it names only the
		/// run value, and above it the secondary value is named as well.
		/// </summary>
		internal static bool ShouldSkipRun(alleBex.Electrical.Revit.ParameterPush.ParameterPushRunData runData)
		{
			if (SlotHolder363.Invoke(runData) <= StateCodes.GetConstant(65024))
			{
				return MessageDialog.Ask(Holder0332.Get(StateHolder86.Get(), ParameterValueProvider.Invoke(runData)), StaticHolder35.Get());
			}
			return MessageDialog.Ask(MessageFormatter2.Get(Holder094.Get(), ParameterValueProvider.Invoke(runData), InstanceHolder0759.Invoke(runData)), StaticHolder35.Get());
		}
	}
}
