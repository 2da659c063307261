/*
 * Helper objects hold the state that ConnectorFilters' callbacks capture for shared-parameter and
 * view work. Group and definition filters choose which shared-parameter definitions apply, and the
 * binding objects gather categories into a CategorySet and register or check a binding against the
 * document's parameter bindings. Separate collectors read parameter values from elements as
 * name/value pairs, and a resolver turns raw names, built-in parameter ids or shared-parameter
 * GUIDs into display names. SharedContext hides elements in a view and applies one set of graphic
 * overrides to each of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        private sealed partial class DefinitionGroupFilter
        {
            internal bool MatchesGroup(Autodesk.Revit.DB.DefinitionGroup group)
            {
                // Compares the group's name with the grouping key taken from this filter's Group
                // field using StringEquality, so matching depends entirely on how StringEquality
                // compares (case, culture).
                return StringEquality.Call(DefinitionGroupNameAccessor.Invoke(group), GroupingKeyAccessor.Invoke(Group));
            }
        }

        private sealed class CategoryFilterContext
        {
            public SharedParameterSpec Candidate;

            public ConnectorFilters.DefinitionGroupFilter Group;

            /// <summary>
            /// Matches a definition by name alone, comparing it with the candidate spec's name; the
            /// definition's group is not checked here.
            /// </summary>
            internal bool MatchesDefinition(Autodesk.Revit.DB.Definition definition)
            {
                return StringEquality.Call(DefinitionNameAccessor.Invoke(definition), SpecNameAccessor.Invoke(Candidate));
            }

            /// <summary>
            /// Maps the Revit category to its BuiltInCategory first, so the candidate spec decides
            /// by built-in category and not by category name.
            /// </summary>
            internal bool MatchesCategory(Autodesk.Revit.DB.Category category)
            {
                return Candidate.AppliesTo(ConnectorFilters.GetBuiltInCategory(category));
            }
        }

        private sealed class BindingContext2
        {
            public Autodesk.Revit.DB.ExternalDefinition ExternalDefinition;

            public Autodesk.Revit.DB.CategorySet Categories;

            public ConnectorFilters.CategoryFilterContext Filter;

            internal void AddCategory(Autodesk.Revit.DB.Category category)
            {
                // The bool result is stored but never read, so whatever the call reports about the
                // insertion does not affect the outcome.
                bool inserted = ProtectedDefaultTag.Invoke(this.Categories, category);
            }

            /// <summary>
            /// Builds an instance binding over the categories collected so far, so every
            /// AddCategory call must come before this one.
            /// </summary>
            internal void EnsureBinding()
            {
                Autodesk.Revit.DB.InstanceBinding binding = ProtectedInstanceHolder7.Invoke(ApplicationCreateAccessor.Invoke(this.Filter.Group.Context.RevitApp), this.Categories);
                // The bindings map is reached through Filter.Group.Context, so Filter, its Group
                // and that Context must all be set before this runs.
                if (!EmptyVertexTag.Invoke(this.Filter.Group.Context.Bindings, this.ExternalDefinition))
                {
                    // Reached only when the first bindings check returns false; if this second
                    // call also returns false, the method throws instead of returning quietly.
                    if (!SingletonHolderThree6.Invoke(this.Filter.Group.Context.Bindings, this.ExternalDefinition, binding))
                    {
                        // The message is a resource string formatted with the candidate spec's
                        // name, so the error names the parameter that could not be bound.
                        throw ExceptionFactory.Call(MessageFormatter.Call(DefaultInstanceHolder2.Call(), ResourceStrings.GetString(1836), SpecNameAccessor.Invoke(this.Filter.Candidate)));
                    }
                }
            }
        }

        private sealed class CategoryBindingState
        {
            public Autodesk.Revit.DB.CategorySet Categories;

            public Autodesk.Revit.DB.Document Document;

            /// <summary>
            /// Accumulated with &amp;= by UpdateValidity and CheckBinding, so once any step returns
            /// false it stays false until a caller resets it.
            /// </summary>
            public bool AllMatch;

            public Autodesk.Revit.DB.Definition Definition;

            public Autodesk.Revit.DB.Binding Binding;

            internal void AddToSet(Autodesk.Revit.DB.Category category)
            {
                bool inserted = ProtectedDefaultTag.Invoke(this.Categories, category);
            }

            internal void InsertCategory(Autodesk.Revit.DB.Category category)
            {
                ProtectedDefaultTag.Invoke(this.Categories, category);
            }

            internal Autodesk.Revit.DB.Category GetCategory(Autodesk.Revit.DB.BuiltInCategory category)
            {
                return InstanceHolderThree.Call(this.Document, category);
            }

            internal bool ContainsCategory(Autodesk.Revit.DB.Category category)
            {
                // The membership result is turned into 0 or 1 and compared with a code from
                // StateCodes, so whether this returns true for a contained or a missing category
                // depends on that code.
                return (InstanceHolderNine.Invoke(this.Categories, category) ? 1 : 0) == StateCodes.GetInt(138032);
            }

            internal void UpdateValidity(Autodesk.Revit.DB.Category category)
            {
                this.AllMatch &= ProtectedDefaultTag.Invoke(this.Categories, category);
            }

            internal void CheckBinding()
            {
                // Checks the document's parameter bindings against Definition and Binding, so both
                // must be set first, and a false result clears AllMatch for good.
                this.AllMatch &= RunBreakDefaults.Invoke(ParameterBindingsAccessor.Invoke(this.Document), this.Definition, this.Binding);
            }
        }

        private sealed class BuiltInCategoryBindingState
        {
            public IEnumerable<Autodesk.Revit.DB.BuiltInCategory> BuiltInCategories;

            public bool AllMatch;

            public Autodesk.Revit.DB.CategorySet Categories;

            public Autodesk.Revit.DB.Document Document;

            public Autodesk.Revit.DB.Definition Definition;

            public Autodesk.Revit.DB.Binding Binding;

            internal bool IsBuiltInCategory(Autodesk.Revit.DB.Category category)
            {
                // Converts the category to its BuiltInCategory before the lookup, so categories
                // with no matching entry in BuiltInCategories count as absent; the 0/1 result is
                // then compared with a StateCodes value.
                return (this.BuiltInCategories.Contains(ConnectorFilters.GetBuiltInCategory(category)) ? 1 : 0) == StateCodes.GetInt(138036);
            }

            internal void AddCategoryCheck(Autodesk.Revit.DB.Category category)
            {
                // Same accumulation rule as CategoryBindingState: each category result is ANDed
                // into AllMatch, so one false result makes the whole set fail.
                this.AllMatch &= ProtectedDefaultTag.Invoke(this.Categories, category);
            }

            internal void CheckBindingValidity()
            {
                this.AllMatch &= RunBreakDefaults.Invoke(ParameterBindingsAccessor.Invoke(this.Document), this.Definition, this.Binding);
            }
        }

        private sealed class DefinitionCollector
        {
            public List<Autodesk.Revit.DB.Definition> Definitions;

            public int MatchCount;

            public Autodesk.Revit.DB.Document Document;

            /// <summary>
            /// Walks Definitions with an explicit enumerator so that it is disposed in the finally
            /// block even when a Revit call throws partway through.
            /// </summary>
            internal void CollectMatches()
            {
                List<Autodesk.Revit.DB.Definition>.Enumerator enumerator = ProtectedSharedSlot.Invoke(this.Definitions);
                try
                {
                    while (SentinelThree.Call(ref enumerator))
                    {
                        Autodesk.Revit.DB.Definition definition = InstanceHolder7.Call(ref enumerator);
                        // The 0/1 result and the StateCodes value are compared as unsigned
                        // integers; MatchCount goes up by one only when the result is greater, so
                        // with a code of 0 it counts the definitions for which the bindings call
                        // returns true.
                        this.MatchCount += (uint)(ProtectedSharedInstanceHolder.Invoke(ParameterBindingsAccessor.Invoke(this.Document), definition) ? 1 : 0) > (uint)StateCodes.GetInt(138040) ? 1 : 0;
                        // Only internal definitions have an id the document can query, so external
                        // definitions skip this step.
                        Autodesk.Revit.DB.InternalDefinition internalDefinition = InternalDefinitionCast.AsInternalDefinition(definition);
                        if (internalDefinition != null)
                        {
                            ICollection<Autodesk.Revit.DB.ElementId> elementIds = ElementIdQuery.Invoke(this.Document, DefinitionIdAccessor.Invoke(internalDefinition));
                        }
                    }
                }
                finally
                {
                    enumerator.Dispose();
                }
            }
        }

        private sealed class ParameterValueCollector
        {
            public IEnumerable<Autodesk.Revit.DB.Element> Elements;

            public Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope Scope;

            public Func<Autodesk.Revit.DB.Parameter, bool> Filter;

            public List<(string, string)> Values;

            public bool UseDisplayUnits;

            public StringBuilder Builder;

            /// <summary>
            /// A fresh visitor is made for each parameter name, so one collector can be run for
            /// many names and add every pair to the same Values list.
            /// </summary>
            internal void Collect(string parameterName)
            {
                ConnectorFilters.ParameterValueVisitor visitor = new ConnectorFilters.ParameterValueVisitor();
                visitor.Owner = this;
                visitor.ParameterName = parameterName;
                SequenceHelpers.ForEach<Autodesk.Revit.DB.Element>(this.Elements, new Action<Autodesk.Revit.DB.Element>(visitor.VisitElement));
            }

            internal void AppendPair((string, string) pair)
            {
                StringBuilder builder = this.Builder;
                string key = pair.Item1;
                string value = pair.Item2;
                // A null value becomes an empty string before it is appended, so each key still
                // gets an entry.
                if (value == null)
                {
                    value = "";
                }
                // The builder returned by the call is not used; the text is added to this.Builder
                // itself.
                StringBuilder result = PairAppender.Invoke(builder, key, value);
            }
        }

        private sealed class ParameterValueVisitor
        {
            public string ParameterName;

            public ConnectorFilters.ParameterValueCollector Owner;

            internal void VisitElement(Autodesk.Revit.DB.Element element)
            {
                Autodesk.Revit.DB.Parameter parameter;
                // The lookup uses the cleaned name, but the pair stored below keeps the original
                // ParameterName, so results stay keyed by the name the caller passed.
                if (ConnectorFilters.TryGetParameter(element, ConnectorFilters.CleanName(this.ParameterName), out parameter, this.Owner.Scope))
                {
                    // A parameter counts only if it is found within Owner.Scope and also passes
                    // Owner.Filter; elements that fail either test add nothing.
                    if (PredicateInvoker.Invoke(this.Owner.Filter, parameter))
                    {
                        RegistryHolder3.Invoke(this.Owner.Values, new ValueTuple<string, string>(this.ParameterName, ConnectorFilters.GetParameterValueString(parameter, this.Owner.UseDisplayUnits)));
                    }
                }
            }
        }

        private sealed class SharedParameterResolver
        {
            public bool CheckScope;

            public Dictionary<string, string> NameMap;

            public Autodesk.Revit.DB.Document Document;

            internal string ResolveName(string name)
            {
                string mappedName = default;
                int parameterId = default;
                Guid guid = default;
                ConnectorFilters.ResolveState state = new ConnectorFilters.ResolveState();
                state.Name = name;
                // With CheckScope set, names that do not need resolving come back unchanged and
                // skip the EncodeName step at the end.
                if (this.CheckScope && !ConnectorFilters.NeedsResolution(state.Name))
                {
                    return state.Name;
                }
                string suffix;
                // The suffix split off here is kept apart and used only for FallbackName, so later
                // lookups see the bare name.
                state.Name = ConnectorFilters.SplitSuffix(ConnectorFilters.CleanName(state.Name), out suffix);
                if (suffix == null)
                {
                    suffix = "";
                }
                // FallbackName is the suffix, with a resource prefix added only when the suffix
                // does not equal a given resource string under a comparison mode from StateCodes;
                // an empty suffix still goes through the same test.
                state.FallbackName = ColumnExpressionBuilder.Call(!TextComparison.Invoke(TextUtilities.Coalesce(suffix, ""), ResourceStrings.GetString(401817), (StringComparison)StateCodes.GetInt(138044)) ? ResourceStrings.GetString(416300) : "", suffix);
                // An explicit entry in NameMap wins, and the numeric and GUID paths below are
                // tried only when the name is not in the map.
                if (SingletonRegistry.Invoke(this.NameMap, state.Name, ref mappedName))
                {
                    state.Name = ConnectorFilters.FormatResolvedName(mappedName, state.Name);
                }
                else
                {
                    ConnectorFilters.BuiltInParameterResolveState builtInState = new ConnectorFilters.BuiltInParameterResolveState();
                    builtInState.State = state;
                    bool resolved = false;
                    // If the name parses as an int but no built-in parameter matches it, resolved
                    // stays false and the same text is then tried as a GUID.
                    if (IntParser.Call(builtInState.State.Name, ref parameterId))
                    {
                        if (ConnectorFilters.TryGetBuiltInParameter(ConnectorFilters.ToBuiltInParameter(parameterId), out builtInState.Parameter))
                        {
                            // ApplyBuiltInName is retried with attempt settings from StateCodes;
                            // if it keeps failing, ApplyFallback puts FallbackName in place, and
                            // the bool result is not used.
                            bool flag = RetryHelper.TryWithRetry(new Action(builtInState.ApplyBuiltInName), new Action<Exception>(builtInState.State.ApplyFallback), null, StateCodes.GetInt(138048), StateCodes.GetInt(138052));
                            builtInState.State.Name = ConnectorFilters.FormatResolvedName(builtInState.State.Name, IntFormatter.Call(ref parameterId));
                            resolved = true;
                        }
                    }
                    if (!resolved && GuidParser.Call(builtInState.State.Name, ref guid))
                    {
                        // guidState is the same ResolveState object as state, so setting its Name
                        // changes the value returned below.
                        ConnectorFilters.ResolveState guidState = builtInState.State;
                        Autodesk.Revit.DB.SharedParameterElement sharedParameter = ConnectorFilters.FindSharedParameter(this.Document, guid);
                        string sharedName;
                        if (sharedParameter == null)
                        {
                            sharedName = null;
                        }
                        else
                        {
                            sharedName = NameGetter.Invoke(sharedParameter);
                        }
                        // A GUID with no matching shared parameter in Document still resolves,
                        // using FallbackName formatted with the GUID text.
                        guidState.Name = ConnectorFilters.FormatResolvedName(TextUtilities.Coalesce(sharedName, builtInState.State.FallbackName), guid.ToString());
                    }
                }
                if (this.CheckScope)
                {
                    state.Name = ConnectorFilters.EncodeName(state.Name);
                }
                return state.Name;
            }
        }

        private sealed class ResolveState
        {
            public string Name;

            public string FallbackName;

            /// <summary>
            /// The exception is ignored; any failure simply swaps Name for FallbackName.
            /// </summary>
            internal void ApplyFallback(Exception exception)
            {
                this.Name = this.FallbackName;
            }
        }

        private sealed class BuiltInParameterResolveState
        {
            public Autodesk.Revit.DB.BuiltInParameter Parameter;

            public ConnectorFilters.ResolveState State;

            internal void ApplyBuiltInName()
            {
                // Writes through State, which is the resolver's own ResolveState, so a success
                // here is seen directly by ResolveName.
                this.State.Name = ConnectorFilters.GetBuiltInParameterName(this.Parameter);
            }
        }

        private sealed class ParameterNameMatcher
        {
            public string TargetName;

            internal bool MatchesName(Autodesk.Revit.DB.ParameterElement parameterElement)
            {
                // Compares the parameter element's name with TargetName using StringEquality, so
                // callers can use this as a predicate over ParameterElement lists.
                return StringEquality.Call(NameGetter.Invoke(parameterElement), this.TargetName);
            }
        }

        private sealed class SharedContext
        {
            public Autodesk.Revit.DB.View View;

            public bool ShouldHide;

            public List<Autodesk.Revit.DB.ElementId> ElementIds;

            public bool ApplyOverrides;

            internal void SetTemporaryMode()
            {
                TemporaryViewModeSetter.Invoke(this.View, (Autodesk.Revit.DB.TemporaryViewMode)StateCodes.GetInt(138056));
            }

            internal bool IsInView(Autodesk.Revit.DB.Element element)
            {
                return ExportHolder.Invoke(element, this.View);
            }

            /// <summary>
            /// Hiding runs before overrides, and both act on the same ElementIds list, so elements
            /// can be hidden and overridden in the same call.
            /// </summary>
            internal void ApplyChanges()
            {
                if (this.ShouldHide)
                {
                    SelfHolderSeven.Invoke(this.View, this.ElementIds);
                }
                if (this.ApplyOverrides)
                {
                    ConnectorFilters.ElementOverrideContext context = new ConnectorFilters.ElementOverrideContext();
                    context.CapturedContext = this;
                    // One OverrideGraphicSettings is built, with values from StateCodes, and
                    // shared by every element id, so all overridden elements get the same
                    // graphics.
                    context.OverrideSettings = OverrideSettingsBuilder.Invoke(OverrideSettingsConfigurator.Call(OverrideSettingsFactory.Call(), StateCodes.GetInt(138060) != 0), StateCodes.GetInt(138064));
                    ListIterator.Invoke(this.ElementIds, new Action<Autodesk.Revit.DB.ElementId>(context.ApplyOverride));
                }
            }
        }

        private sealed partial class ElementOverrideContext
        {
            /// <summary>
            /// Built once in SharedContext.ApplyChanges and reused for every element id.
            /// </summary>
            public Autodesk.Revit.DB.OverrideGraphicSettings OverrideSettings;

            /// <summary>
            /// Holds the SharedContext that created this object, so its override callback can reach
            /// that context's View.
            /// </summary>
            public ConnectorFilters.SharedContext CapturedContext;
        }
    }
}
