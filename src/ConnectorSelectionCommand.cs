/*
 * Builds an element filter from the selection configuration and narrows it with a cached
 * connector-count predicate. It then runs a connector query over the active document and keeps
 * only the element IDs whose connector set has a connector passing the link check. The UI
 * selection is replaced with those IDs. Predicate delegates live in static fields of a nested
 * singleton and are created on first use, so later runs reuse the same delegate objects.
 * FilterState carries the built query into the per-ID callback.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Connections.BranchConnector;
using alleBex.Core.Revit.Connections.GraphBuild;
using alleBex.Core.Revit.ElectricalCircuit;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;
using alleBex.Services.ErrorHandling;

namespace alleBex
{
	[Autodesk.Revit.Attributes.TransactionAttribute((Autodesk.Revit.Attributes.TransactionMode)1)]
	[Autodesk.Revit.Attributes.RegenerationAttribute((Autodesk.Revit.Attributes.RegenerationOption)0)]
	internal sealed class ConnectorSelectionCommand : CommandBase
	{
		/// <summary>
		/// Each static delegate field starts null and is filled by a null-coalescing assignment the
		/// first time a caller needs it. Every delegate is bound to the shared Instance rather than
		/// to a new object.
		/// </summary>
		[Serializable]
		internal sealed class ConnectorPredicateCache
		{
			/// <summary>
			/// Instance comes from a factory rather than the public constructor, and all cached
			/// delegates point at its methods.
			/// </summary>
			public static readonly ConnectorSelectionCommand.ConnectorPredicateCache Instance = ConnectorPredicateCacheFactory.Run();

			public static Func<Autodesk.Revit.DB.Connector, bool> IsSelectableConnector;

			public static System.Predicate<Autodesk.Revit.DB.Element> HasLessThanTwoConnectors;

			public static Func<Autodesk.Revit.DB.Connector, bool> IsConnectedConnector;

			public ConnectorPredicateCache()
			{
			}

			internal bool HasLessThanTwoConnectors2(Autodesk.Revit.DB.Element element)
			{
				// Counts the element's connectors, requested with an empty type array, that pass
				// IsConnectorActive. The count is compared with a coded threshold, the outcome is
				// turned into 0 or 1, and that number must match a second code for the method to
				// return true.
				return (System.Linq.Enumerable.Count<Autodesk.Revit.DB.Connector>(ConnectorFilters.GetConnectors(element, System.Array.Empty<Autodesk.Revit.DB.ConnectorType>()), IsSelectableConnector ?? (IsSelectableConnector = new Func<Autodesk.Revit.DB.Connector, bool>(Instance.IsConnectorActive))) < StateCodes.Get(124332) ? 1 : 0) == StateCodes.Get(124336);
			}

			internal bool IsConnectorActive(Autodesk.Revit.DB.Connector connector)
			{
				// Same 0/1-against-a-code pattern: the connection test only yields true when its
				// numeric form equals the coded value.
				return (ConnectorFilters.IsConnected(connector) ? 1 : 0) == StateCodes.Get(124340);
			}

			internal bool IsConnectedConnector2(Autodesk.Revit.DB.Connector connector)
			{
				// Reached through the IsConnectedConnector cache from
				// FilterState.HasConnectedConnectors, once per connector until one passes.
				return ConnectorLinkCheck.Invoke(connector);
			}
		}

		/// <summary>
		/// Filter must be assigned before HasConnectedConnectors runs. Execute assigns it right
		/// after building the query and before filtering the IDs.
		/// </summary>
		private sealed class FilterState
		{
			public ConnectorQueries Filter;

			public FilterState()
			{
			}

			internal bool HasConnectedConnectors(Autodesk.Revit.DB.ElementId elementId)
			{
				ConnectorSet2 connectorSet;
				// An ID with no connector set skips the connector check and falls through to the
				// coded fallback result.
				if (Filter.TryGetConnectors(elementId, out connectorSet))
				{
					// Any stops at the first connector that passes, and an empty connector set
					// gives false.
					return System.Linq.Enumerable.Any<Autodesk.Revit.DB.Connector>(ConnectorSetConnectors.Invoke(connectorSet), ConnectorSelectionCommand.ConnectorPredicateCache.IsConnectedConnector ?? (ConnectorSelectionCommand.ConnectorPredicateCache.IsConnectedConnector = new Func<Autodesk.Revit.DB.Connector, bool>(ConnectorSelectionCommand.ConnectorPredicateCache.Instance.IsConnectedConnector2)));
				}
				return StateCodes.Get(124344) != 0;
			}
		}

		/// <summary>
		/// Static, so one value is shared by every instance of the command.
		/// </summary>
		private static string helpLinkUrl;
		protected override string ButtonText
		{
			get
			{
				return ConnectorSelectionButtonText.Run();
			}
		}

		public override string ToolTip
		{
			get
			{
				return ConnectorSelectionToolTip.Run();
			}
		}

		protected override string LongDescription
		{
			get
			{
				return ResourceStrings.GetString(153288);
			}
		}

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

		public override string ToolTipText
		{
			get
			{
				return ConnectorSelectionToolTipText.Run();
			}
		}

		public override System.IO.Stream IconResource
		{
			get
			{
				return ResourceLoader2.LoadStream(IconResourceNames.Run(), ResourceStrings.GetString(153325));
			}
		}

		public ConnectorSelectionCommand()
		{
		}

		protected override Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			// Created first because its method becomes the Where callback once its Filter is set.
			ConnectorSelectionCommand.FilterState state = new ConnectorSelectionCommand.FilterState();
			Autodesk.Revit.UI.UIDocument uiDocument = DocumentAccessor.Invoke(CommandDataAccessor.Invoke(commandData));
			Autodesk.Revit.DB.Document document = ElementSettingsReader.Invoke(uiDocument);
			alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionFilter;
			ElementFilter2 baseFilter = SelectionFilterFactory.Invoke(DocumentProvider.Run(), document).CreateFilter((alleBex.Core.Revit.Settings.SelectionConfigurationFeatures)StateCodes.Get(31504), out selectionFilter);
			// Reads the cached predicate and creates it only when still null.
			Predicate<Autodesk.Revit.DB.Element> predicate = ConnectorPredicateCache.HasLessThanTwoConnectors;
			if (predicate == null)
			{
				predicate = (ConnectorPredicateCache.HasLessThanTwoConnectors = new Predicate<Autodesk.Revit.DB.Element>(ConnectorPredicateCache.Instance.HasLessThanTwoConnectors2));
			}
			ElementFilter2 filter = baseFilter.Where(predicate);
			// The query is built with two coded boolean flags and the default query settings, and
			// its connector lookups are later served by TryGetConnectors.
			state.Filter = new ConnectorQueries(document, StateCodes.Get(31508) != 0).WithFilter(ConnectorQueryDefaults.Run(), filter).Build(null, StateCodes.Get(31512) != 0);
			// ToArray runs the filtering to completion before the selection changes, so the query
			// is not enumerated while the selection is being set.
			Autodesk.Revit.DB.ElementId[] ids = System.Linq.Enumerable.ToArray<Autodesk.Revit.DB.ElementId>(System.Linq.Enumerable.Where<Autodesk.Revit.DB.ElementId>(state.Filter.GetElementIds(), new Func<Autodesk.Revit.DB.ElementId, bool>(state.HasConnectedConnectors)));
			// The selection is replaced outright, and when nothing matches an empty array is
			// passed.
			SelectionSetter.Invoke(SelectionAccessor.Invoke(uiDocument), ids);
			// The command's result is a coded value cast to the Revit result enum.
			return (Autodesk.Revit.UI.Result)StateCodes.Get(31516);
		}
	}
}
