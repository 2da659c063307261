/*
 * Nested context classes of SleeveBuilder that hold captured state so their instance methods can
 * be passed as delegates to LINQ queries, filters and a progress dialog. The scan context appends
 * filtered elements to a shared list and tests elements against the configured definitions,
 * creating an ElementMatchContext for each test. The placement context first prepares the
 * coordinator with the document's connector filter and checks its levels. It then picks a
 * placement definition and hands it, together with itself, to a PlacementState whose PlaceSleeve
 * runs inside a progress tracker dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Sleeves;
using alleBex.Core.Revit.Sleeves.Forms;
using alleBex.Core.Revit.UI.Forms;

namespace alleBex
{
    internal sealed partial class SleeveBuilder
    {
        private sealed class DefinitionMatchContext
        {
            public SleevePlacementDefinition PlacementDefinition;
            public Func<Element, bool> ElementPredicate;

            /// <summary>
            /// The definition's filter is consulted only when ElementPredicate rejects the element;
            /// an accepted element returns a value derived from a state constant instead.
            /// </summary>
            internal bool MatchesElement(Element element)
            {
                if (!SelfInstanceHolder1033.Invoke(ElementPredicate, element))
                {
                    return DateFormatOptions.Invoke(PlacementDefinition).Matches(element);
                }

                return StateCodes.GetConstant(118892) != 0;
            }
        }

        private sealed class SleeveScanContext
        {
            public Document HostDocument;
            public bool UseDefinitionFilter;
            public SleevesConfigurationData Configuration;
            public List<Element> CollectedElements;
            public Func<Reference, (RevitLinkInstance, ElementId)> ResolveLinkedReference;
            public Func<Element, bool> ElementFilter;

            internal (RevitLinkInstance, ElementId) ResolveLinkInstance(Reference reference)
            {
                return (RevitLinkInstanceCasts.TryCastToRevitLinkInstance(SelfHolder115.Invoke(HostDocument, reference)), ScopedMarker.Invoke(reference));
            }

            /// <summary>
            /// When UseDefinitionFilter is false, no definition is examined and the result comes
            /// from a constant. Otherwise Any stops at the first definition whose filter matches
            /// the element.
            /// </summary>
            internal bool MatchesAnyDefinition(Element element)
            {
                ElementMatchContext match = new ElementMatchContext();
                match.TargetElement = element;
                if (UseDefinitionFilter)
                {
                    return ((IEnumerable<SleevePlacementDefinition>)SlotHolder113.Invoke(Configuration)).Any(match.MatchesDefinition);
                }

                return StateCodes.GetConstant(118896) != 0;
            }

            internal void CollectElements(IEnumerable<Element> elements)
            {
                // Where is lazy, so PassesFilter runs only while the helper enumerates the
                // sequence, not at this call.
                InstanceHolder0854.Invoke(CollectedElements, elements.Where(StateHolder113.Call().PassesFilter));
            }

            internal bool HasElements()
            {
                return CollectedElements.Any();
            }
        }

        private sealed class ElementMatchContext
        {
            public Element TargetElement;

            /// <summary>
            /// Tests TargetElement against the filter the helper derives from the definition; used
            /// as the Any predicate in MatchesAnyDefinition.
            /// </summary>
            internal bool MatchesDefinition(SleevePlacementDefinition definition)
            {
                return StaticHolder0142.Invoke(definition).Matches(TargetElement);
            }
        }

        private sealed class SleevePlacementContext2
        {
            public SleeveBuilder Coordinator;
            public Document ActiveDocument;
            public SleevesConfigurationData Settings;
            public Element SourceElement;
            public bool IsManual;
            public ManualSleeveParameters ManualParameters;
            public XYZ PlacementPoint;
            public ReferencePlane PlaneReference;
            public FamilyInstance SleeveInstance;
            public XYZ InsertionDirection;
            public SleeveLayoutOptions Layout;
            public Func<SleevePlacementDefinition, bool> DefinitionPredicate;
            public Action ProgressCallback;

            internal void PlaceSleeve()
            {
                PlacementState state = new PlacementState();
                state.Context = this;
                InstanceHolder0095.Call(Coordinator, ConnectorFilters.ForDocument(ActiveDocument));
                // An empty level sequence logs an entry and returns before any definition is
                // chosen or the dialog is shown.
                if (Sequences.None<Level>((IEnumerable<Level>)InstanceHolder021.Call(Coordinator)))
                {
                    LogManager.Call().WriteEntry((Logger.LogLevel)StateCodes.GetConstant(118900), MessageSource.Call());
                    return;
                }

                SleevesConfigurationData configuration = Settings;
                SleevePlacementDefinition definition;
                // Without settings the shared SleeveSettings definition is used and
                // DefinitionPredicate is not consulted.
                if (configuration == null)
                {
                    definition = SleeveSettingsHolder.SleeveSettings;
                }
                else
                {
                    // The ??= stores IsSelectionMatch as DefinitionPredicate on first use, so
                    // later calls reuse the same delegate. FirstOrDefault yields null when no
                    // definition matches, and that null is still stored in state.Placement.
                    definition = ((IEnumerable<SleevePlacementDefinition>)SlotHolder113.Call(configuration)).FirstOrDefault(DefinitionPredicate ?? (DefinitionPredicate = IsSelectionMatch));
                }

                state.Placement = definition;
                // The dialog calls state.PlaceSleeve, which reaches this context and the chosen
                // definition through the state object.
                StaticHolder0222.Call().WithCaption(NeapHolder.Call()).Build().Run(new Action<ProgressTrackerDialog>(state.PlaceSleeve));
            }

            internal bool IsSelectionMatch(SleevePlacementDefinition definition)
            {
                // A null definition gets a constant-derived answer rather than a filter test.
                if (definition == null)
                {
                    return StateCodes.GetConstant(118904) != 0;
                }

                Core.Revit.SelectionFilter.SelectionFilter filter = StaticHolder0142.Call(definition);
                bool? match = null;
                // A definition without a filter leaves match reset rather than testing
                // SourceElement; the helper then turns the nullable into the final bool.
                if (filter == null)
                {
                    NullableBoolResetter.Reset(ref match);
                }
                else
                {
                    match = filter.Matches(SourceElement);
                }

                return StaticHolder1203.Call(ref match);
            }

            internal void ApplyLevelToParameter()
            {
                Parameter parameter = CamelCaseNaming.Invoke(SleeveInstance, (BuiltInParameter)StateCodes.GetConstant(118908));
                // Only Item1 of the lookup is used, and the search is limited to a one-element
                // sequence holding SourceElement.
                Level level = Coordinator.FindLevel(Settings, PlacementPoint, Sequences.YieldSingle<Element>(SourceElement)).Item1;
                // A missing level falls back to the cached ElementId, so the parameter is still
                // written.
                ElementId levelId = level == null ? ElementIdHolder.CachedElementId : ConstantHolder632.Call(level);
                InstanceHolder0458.Invoke(parameter, levelId);
            }
        }

        private sealed partial class PlacementState
        {
            public SleevePlacementDefinition Placement;
            /// <summary>
            /// Gives the dialog callback access to the document, settings and source element kept
            /// by the placement context.
            /// </summary>
            public SleevePlacementContext2 Context;
        }
    }
}
