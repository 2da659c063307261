/*
 * Runs a Revit command that repeatedly asks the user for two groups of elements with qualifying
 * connectors and joins them through a FabricationJoiner. Each round builds the joiner, prepares
 * it, and lets TrimContext ask the user for any connector the joiner could not resolve. Only after
 * that does it connect elbows and commit. TrimContext holds the UI document, document, command and
 * connector-pick filter for the whole run, while LoopState carries one round's joiner and picks. A
 * TrimFailedException can lead to a second resolution attempt, retried elbow connection and an
 * extension callback before any error is shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace alleBex
{
	[Regeneration(RegenerationOption.Manual)]
	[Transaction(TransactionMode.Manual)]
	internal sealed partial class MultiTrimCommand : ExternalCommandBase
	{
		public MultiTrimCommand()
		{
		}

		/// <summary>
		/// The button caption, tooltip and long description come from resource holders rather than
		/// literals.
		/// </summary>
		protected override string ButtonText
		{
			get
			{
				return InstanceHolder11312.Get();
			}
		}

		public override string ToolTip
		{
			get
			{
				return SingletonHolder0596.Get();
			}
		}

		protected override string LongDescription
		{
			get
			{
				return ResourceStrings.GetString(154449);
			}
		}

		/// <summary>
		/// Static, so the value is shared by every instance of the command.
		/// </summary>
		internal static string HelpLinkUrl
		{
			get
			{
				return MultiTrimCommand.helpLinkUrl;
			}
			set
			{
				MultiTrimCommand.helpLinkUrl = value;
			}
		}

		public override string ClassName
		{
			get
			{
				return ClassNameHolder.Get();
			}
		}

		public override Stream IconResource
		{
			get
			{
				// Each read opens a new stream from resources, so the caller owns and disposes it.
				return ResourceLoader2.LoadStream(IconResourceNames.Get(), ResourceStrings.GetString(154476));
			}
		}

		protected override bool IsEnabled
		{
			get
			{
				return StateCodes.GetConstant(32440) != 0;
			}
		}

		/// <summary>
		/// A static, assembly-settable hook that takes two connector arrays and returns a flag.
		/// </summary>
		internal static Func<Connector[], Connector[], bool> MultiTrimExtension
		{
			get
			{
				return MultiTrimCommand.multiTrimExtension;
			}
			set
			{
				MultiTrimCommand.multiTrimExtension = value;
			}
		}

		/// <summary>
		/// Loops over pick-and-join rounds until a pick comes back empty or a resolution outcome
		/// ends the run, then returns a fixed result code.
		/// </summary>
		protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			MultiTrimCommand.TrimContext context = new MultiTrimCommand.TrimContext();
			context.Command = this;
			context.UiDocument = ActiveDocumentContext.ActiveUIDocument;
			context.Document = SelfHolder063.GetDocument(context.UiDocument);
			// One slot of the configured predicate array is replaced by the connector test, so
			// element picks only accept elements with at least one qualifying connector.
			Predicate<Element>[] predicates = ElementPredicateArrayFactory.CreateElementPredicateArray(StateCodes.GetConstant(32444));
			int index = StateCodes.GetConstant(32448);
			Predicate<Element> predicate;
			// The delegate is created on first use and cached in a static field, so later runs
			// reuse it.
			if ((predicate = MultiTrimCommand.ConnectorFilters.ElementFilter) == null)
			{
				predicate = (MultiTrimCommand.ConnectorFilters.ElementFilter = new Predicate<Element>(MultiTrimCommand.ConnectorFilters.Instance.HasTrimmableConnectors));
			}
			predicates[index] = predicate;
			ElementFilter2 elementFilter = new ElementFilter2(predicates);
			ElementFilter2 connectorFilter = new ElementFilter2();
			// Connector picks check each candidate reference and point through
			// context.AllowReference.
			InstanceHolder0433.SetReferencePredicate(connectorFilter, new Func<Reference, XYZ, bool>(context.AllowReference));
			context.Filter = connectorFilter;
			for (;;)
			{
				// Clears the previous round's selection before new picks are made.
				global::alleBex.ConnectorFilters.ClearSelection(Holder0284.GetSelection(context.UiDocument));
				MultiTrimCommand.LoopState state = default(MultiTrimCommand.LoopState);
				state.FirstElements = SelectionHelper.PickElements(elementFilter, context.UiDocument, StateCodes.GetConstant(32452) != 0, FirstPromptHolder.Get(), StateCodes.GetConstant(32456) != 0).ToArray<Element>();
				if (Sequences.None<Element>(state.FirstElements))
				{
					break;
				}
				state.SecondElements = SelectionHelper.PickElements(elementFilter, context.UiDocument, StateCodes.GetConstant(32460) != 0, SelfInstanceHolder120.Get(), StateCodes.GetConstant(32464) != 0).ToArray<Element>();
				if (Sequences.None<Element>(state.SecondElements))
				{
					break;
				}
				// Preset so the catch block has a defined value even if the joiner constructor
				// throws.
				state.Operation = OpaqueValueHolder2.Value;
				// Records whether ResolveSelection has finished in the try block, so the catch
				// block prompts again only when it has not.
				bool selectionResolved = StateCodes.GetConstant(32468) != 0;
				try
				{
					state.Operation = new FabricationJoiner(this, context.Document, state.FirstElements, state.SecondElements);
					// Prepare must run before ResolveSelection, which reads the joiner's
					// bank-resolved flags.
					state.Operation.Prepare();
					// One configured outcome code ends the command and another starts a new round;
					// anything else goes on to connect and commit.
					MultiTrimCommand.TrimOutcome outcome = context.ResolveSelection(ref state);
					if ((int)outcome == StateCodes.GetConstant(32472))
					{
						break;
					}
					if ((int)outcome == StateCodes.GetConstant(32476))
					{
						continue;
					}
					selectionResolved = StateCodes.GetConstant(32480) != 0;
					state.Operation.ConnectElbows();
					state.Operation.Commit();
				}
				catch (TrimFailedException ex)
				{
					// Recovery needs both a built joiner and a registered extension; otherwise the
					// error message is shown.
					if (state.Operation != null && ExtensionHolder.Get() != null)
					{
						if (!selectionResolved)
						{
							MultiTrimCommand.TrimOutcome retryOutcome = context.ResolveSelection(ref state);
							if ((int)retryOutcome == StateCodes.GetConstant(32484))
							{
								break;
							}
							if ((int)retryOutcome == StateCodes.GetConstant(32488))
							{
								continue;
							}
						}
						// Retries elbow connection using two configured values passed to the retry
						// helper.
						RetryHelper.TryWithRetry(new Action(state.Operation.ConnectElbows), null, null, StateCodes.GetConstant(32492), StateCodes.GetConstant(32496));
						// The extension gets both banks' connectors, and a true result starts the
						// next round without showing the error.
						if (StateHolder018.InvokeExtension(ExtensionHolder.Get(), state.Operation.BankAConnectors.ToArray<Connector>(), state.Operation.BankBConnectors.ToArray<Connector>()))
						{
							continue;
						}
					}
					MessageDialog.Show(ExceptionDetails.GetMessage(ex), MessageIcons.Value);
				}
			}
			return (Result)StateCodes.GetConstant(32500);
		}

		/// <summary>
		/// Two-stage check: CanTrim runs only for pairs that AreTrimmable accepts, and other pairs
		/// get a configured constant.
		/// </summary>
		public bool CanTrimPair(ConnectorNode first, ConnectorNode second)
		{
			if (AreTrimmable(DualHolder005.GetConnector(first), DualHolder005.GetConnector(second)))
			{
				return ExternalCommandBase.CanTrim(DualHolder005.GetConnector(first), DualHolder005.GetConnector(second));
			}
			return StateCodes.GetConstant(32504) != 0;
		}

		/// <summary>
		/// Same two-stage check for raw connectors, run against the active document.
		/// </summary>
		public bool CanTrimConnectors(Connector first, Connector second)
		{
			if (this.AreConnectorsTrimmable(first, second, ActiveDocumentContext.ActiveDocument))
			{
				return this.CanTrimConnectors(first, second, ActiveDocumentContext.ActiveDocument);
			}
			return StateCodes.GetConstant(32508) != 0;
		}

		private static string helpLinkUrl;

		private static Func<Connector[], Connector[], bool> multiTrimExtension;

		/// <summary>
		/// Holds the element and connector tests used by picking, caching their delegates in static
		/// fields.
		/// </summary>
		[Serializable]
		internal sealed class ConnectorFilters
		{
			public ConnectorFilters()
			{
			}

			/// <summary>
			/// An element qualifies only if it is connectable and at least one of its connectors
			/// passes both IsBelowLimit and IsFlagged.
			/// </summary>
			internal bool HasTrimmableConnectors(Element element)
			{
				if (global::alleBex.ConnectorFilters.IsConnectable(element))
				{
					return Enumerable.Any<Connector>(Enumerable.Where<Connector>(Enumerable.Where<Connector>(global::alleBex.ConnectorFilters.GetConnectors(element, Array.Empty<ConnectorType>()), BelowLimitFilter ?? (BelowLimitFilter = new Func<Connector, bool>(Instance.IsBelowLimit))), FlaggedFilter ?? (FlaggedFilter = new Func<Connector, bool>(Instance.IsFlagged))));
				}
				return StateCodes.GetConstant(124824) != 0;
			}

			internal bool IsBelowLimit(Connector connector)
			{
				// Strict comparison, so a value equal to the configured limit fails.
				return InstanceHolder0195.GetValue(connector) < StateCodes.GetConstant(124828);
			}

			internal bool IsFlagged(Connector connector)
			{
				// The flag is mapped to 1 or 0 and compared with a configured code.
				return (Holder1152.GetFlag(connector) ? 1 : 0) == StateCodes.GetConstant(124832);
			}

			public static Func<Connector, bool> BelowLimitFilter;

			public static Func<Connector, bool> FlaggedFilter;

			public static Predicate<Element> ElementFilter;

			public static readonly MultiTrimCommand.ConnectorFilters Instance = Basalt.Get();
		}

		private sealed partial class TrimContext
		{
			public TrimContext()
			{
			}

			/// <summary>
			/// Asks for confirmation when either bank is unresolved, then has the user pick a
			/// connector for each unresolved bank in turn. The opposite connector on the picked
			/// connector's owner, found in the cached view, supplies the value applied to the
			/// joiner.
			/// </summary>
			internal MultiTrimCommand.TrimOutcome ResolveSelection(ref MultiTrimCommand.LoopState state)
			{
				if (!state.Operation.IsBankAResolved || !state.Operation.IsBankBResolved)
				{
					if (!RevitCommands.Confirm(null, this.Command.CommandTitle, ConstantHolder833.Get(), StaticHolder10111.Get(), null, null, StateCodes.GetConstant(124836) != 0, (RevitCommands.DialogButtons)StateCodes.GetConstant(124840)))
					{
						// Declining the confirmation returns early without any pick.
						return (MultiTrimCommand.TrimOutcome)StateCodes.GetConstant(124844);
					}
				}
				if (!state.Operation.IsBankAResolved)
				{
					Connector connector = this.PickConnector(SingletonHolder1110.Get(), state.FirstElements);
					if (connector == null)
					{
						// An empty pick stops resolution, and bank B is not asked for.
						return (MultiTrimCommand.TrimOutcome)StateCodes.GetConstant(124848);
					}
					InstanceHolder993.Apply(state.Operation, InstanceHolder30.GetValue(InstanceHolder0173.GetValue(global::alleBex.ConnectorFilters.FindOppositeConnector(ConnectorOwner.GetOwner(connector), connector, ViewCache.View))));
				}
				if (!state.Operation.IsBankBResolved)
				{
					Connector connector2 = this.PickConnector(InstanceHolder0302.Get(), state.SecondElements);
					if (connector2 == null)
					{
						return (MultiTrimCommand.TrimOutcome)StateCodes.GetConstant(124852);
					}
					SingletonHolder0104.Apply(state.Operation, InstanceHolder30.GetValue(InstanceHolder0173.GetValue(global::alleBex.ConnectorFilters.FindOppositeConnector(ConnectorOwner.GetOwner(connector2), connector2, ViewCache.View))));
				}
				return (MultiTrimCommand.TrimOutcome)StateCodes.GetConstant(124856);
			}

			/// <summary>
			/// Opens a transaction, selects the bank's elements so the user can see them, and picks
			/// a connector through the shared filter. A failed pick yields the terminal value.
			/// </summary>
			internal Connector PickConnector(string prompt, Element[] elements)
			{
				Transaction transaction = Zephyrus.Create(this.Document, ResourceStrings.GetString(411326));
				Connector result;
				try
				{
					Chunk.Start(transaction);
					InstanceHolder443.SetElementIds(StaticHolder0775.GetSelection(this.UiDocument), global::alleBex.ConnectorFilters.GetIds(elements).ToArray<ElementId>());
					Reference reference;
					Connector picked;
					if (!SelectionHelper.TryPickObject(this.Filter, this.UiDocument, (ObjectType)StateCodes.GetConstant(124860), prompt, out reference, StateCodes.GetConstant(124864) != 0))
					{
						picked = TerminalHolder.Terminal;
					}
					else
					{
						picked = ExternalCommandBase.GetPickedConnector(this.UiDocument, SelfHolder115.GetElement(this.Document, reference), reference);
					}
					result = picked;
				}
				finally
				{
					// The transaction is disposed even if picking throws.
					if (transaction != null)
					{
						DisposeHelper.DisposeObject(transaction);
					}
				}
				return result;
			}

			public UIDocument UiDocument;

			public Document Document;

			public MultiTrimCommand Command;

			public ElementFilter2 Filter;
		}

		/// <summary>
		/// Values are reached by casting configured codes, not by naming members.
		/// </summary>
		private enum TrimOutcome
		{
			Completed,
			Skip,
			Cancel
		}

		/// <summary>
		/// Passed by ref to ResolveSelection, which reads the joiner and element arrays from the
		/// caller's copy.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct LoopState
		{
			public FabricationJoiner Operation;

			public Element[] FirstElements;

			public Element[] SecondElements;
		}
	}
}
