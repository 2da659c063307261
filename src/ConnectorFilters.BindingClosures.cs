/*
 * Holds the captured state and small callback methods used while binding parameter definitions to
 * categories and collecting parameter ids for a category; each class keeps its inputs in public
 * fields that must be assigned before its methods run, since the constructors set nothing.
 * CategoryFilter screens categories and gathers them into a CategorySet. DefinitionBindingCheck
 * turns that set into a binding through the registration's factory and inserts it into the
 * BindingMap. BindingUpdate gathers a separate set and replaces an existing binding with ReInsert.
 * ParameterCollector reads parameter ids from a sample element of one category, falling back to
 * Revit's filterable parameters for that category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using static Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex
{
	internal static partial class ConnectorFilters
	{
		private sealed class DefinitionGroupFilter2<TBinding> where TBinding : global::Autodesk.Revit.DB.ElementBinding
		{
			public System.Collections.Generic.Dictionary<string,System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.BuiltInCategory>> CategoryMap;

			public System.Func<global::Autodesk.Revit.DB.DefinitionGroup,bool> DefinitionGroupPredicate;

			public DefinitionGroupFilter2()
			{
			}

			/// <summary>
			/// True when CategoryMap has an entry keyed by the group's name; CategoryMap must be
			/// assigned first.
			/// </summary>
			internal bool Matches(global::Autodesk.Revit.DB.DefinitionGroup group)
			{
				return this.CategoryMap.ContainsKey(group.Name);
			}
		}

		private sealed class BindingRegistration<TBinding> where TBinding : global::Autodesk.Revit.DB.ElementBinding
		{
			public System.Func<global::Autodesk.Revit.DB.CategorySet,global::Autodesk.Revit.DB.ElementBinding> BindingFactory;

			public global::Autodesk.Revit.DB.BindingMap Bindings;

			public System.Collections.Generic.List<global::System.Action> DeferredActions;

			public BindingRegistration()
			{
			}

			/// <summary>
			/// Runs the deferred actions in list order by handing each one to a delegate that is
			/// built once per TBinding and cached in ActionCache&lt;TBinding&gt;.InvokeAction.
			/// </summary>
			internal void QueueBindingAction()
			{
				System.Collections.Generic.List<global::System.Action> actions = this.DeferredActions;
				System.Action<global::System.Action> invoke = ConnectorFilters.ActionCache<TBinding>.InvokeAction;
				if (invoke == null)
				{
					invoke = new global::System.Action<global::System.Action>(ConnectorFilters.ActionCache<TBinding>.ActionHandlers.Invoke);
					ConnectorFilters.ActionCache<TBinding>.InvokeAction = invoke;
				}

				actions.ForEach(invoke);
			}
		}

		private sealed class CategoryFilter<TBinding> where TBinding : global::Autodesk.Revit.DB.ElementBinding
		{
			public System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.BuiltInCategory> AllowedCategories;

			public global::Autodesk.Revit.DB.CategorySet TargetCategories;

			public ConnectorFilters.BindingRegistration<TBinding> Registration;

			public CategoryFilter()
			{
			}

			/// <summary>
			/// A null AllowedCategories lets every category through; otherwise the category's
			/// built-in value must appear in the list.
			/// </summary>
			internal bool IsAllowed(global::Autodesk.Revit.DB.Category category)
			{
				System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.BuiltInCategory> allowed = this.AllowedCategories;
				if (allowed == null)
				{
					return true;
				}

				return System.Linq.Enumerable.Contains<global::Autodesk.Revit.DB.BuiltInCategory>(allowed, ConnectorFilters.GetBuiltInCategory(category));
			}

			/// <summary>
			/// TargetCategories is the same set that ApplyBinding later passes to the binding
			/// factory, so categories must be added before the binding is applied.
			/// </summary>
			internal void AddCategory(global::Autodesk.Revit.DB.Category category)
			{
				this.TargetCategories.Insert(category);
			}
		}

		private sealed class DefinitionBindingCheck<TBinding> where TBinding : global::Autodesk.Revit.DB.ElementBinding
		{
			public global::Autodesk.Revit.DB.Definition TargetDefinition;

			public System.Collections.Generic.HashSet<global::Autodesk.Revit.DB.ElementId> CategoryIds;

			public ConnectorFilters.CategoryFilter<TBinding> Filter;

			public DefinitionBindingCheck()
			{
			}

			/// <summary>
			/// Builds the binding from the categories gathered so far and inserts it for
			/// TargetDefinition; the bool result of Insert is kept in a local and not checked.
			/// </summary>
			internal void ApplyBinding()
			{
				global::Autodesk.Revit.DB.ElementBinding binding = this.Filter.Registration.BindingFactory(this.Filter.TargetCategories);
				bool inserted = this.Filter.Registration.Bindings.Insert(this.TargetDefinition, binding);
			}

			/// <summary>
			/// Returns true for categories whose id is absent from CategoryIds, so it selects
			/// categories not yet recorded for this definition.
			/// </summary>
			internal bool HasCategory(global::Autodesk.Revit.DB.Category category)
			{
				return !this.CategoryIds.Contains(category.Id);
			}
		}

		private sealed class BindingUpdate<TBinding> where TBinding : global::Autodesk.Revit.DB.ElementBinding
		{
			public global::Autodesk.Revit.DB.CategorySet Categories;

			public ConnectorFilters.DefinitionBindingCheck<TBinding> Check;

			public BindingUpdate()
			{
			}

			/// <summary>
			/// Adds to this object's own Categories set, which is separate from the filter's
			/// TargetCategories.
			/// </summary>
			internal void IncludeCategory(global::Autodesk.Revit.DB.Category category)
			{
				bool inserted = this.Categories.Insert(category);
			}

			/// <summary>
			/// ReInsert replaces the binding already stored for the checked definition, so the new
			/// binding carries only the categories in Categories.
			/// </summary>
			internal void UpdateBinding()
			{
				global::Autodesk.Revit.DB.ElementBinding binding = this.Check.Filter.Registration.BindingFactory(this.Categories);
				bool reinserted = this.Check.Filter.Registration.Bindings.ReInsert(this.Check.TargetDefinition, binding);
			}
		}

		private sealed class BuiltInParameterLookup
		{
			public global::Autodesk.Revit.DB.BuiltInParameter ParameterId;

			public BuiltInParameterLookup()
			{
			}

			/// <summary>
			/// A null element yields null rather than a lookup.
			/// </summary>
			internal global::Autodesk.Revit.DB.Parameter GetParameter(global::Autodesk.Revit.DB.Element element)
			{
				if (element == null)
				{
					return null;
				}

				return element.get_Parameter(this.ParameterId);
			}
		}

		private sealed class InternalDefinitionLookup
		{
			public global::Autodesk.Revit.DB.InternalDefinition InternalDefinition;

			public InternalDefinitionLookup()
			{
			}

			internal global::Autodesk.Revit.DB.Parameter GetParameter(global::Autodesk.Revit.DB.Element element)
			{
				if (element == null)
				{
					return null;
				}

				return element.get_Parameter(this.InternalDefinition);
			}
		}

		private sealed class SharedParameterMatch
		{
			public System.Guid ParameterGuid;

			public SharedParameterMatch()
			{
			}

			/// <summary>
			/// Matches a shared parameter element by GUID equality alone.
			/// </summary>
			internal bool MatchesGuid(global::Autodesk.Revit.DB.SharedParameterElement element)
			{
				return element.GuidValue == this.ParameterGuid;
			}
		}

		private sealed class ParameterCollector
		{
			public global::Autodesk.Revit.DB.Document ActiveDocument;

			public global::Autodesk.Revit.DB.Category TargetCategory;

			public System.Func<global::Autodesk.Revit.DB.Parameter,bool> ParameterPredicate;

			public bool SkipFiltering;

			public global::Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope Scope;

			public ParameterCollector()
			{
			}

			/// <summary>
			/// Takes the first element of TargetCategory that passes the scope filter; only when
			/// that element exists and passes ElementValidator is hasCollected set to true. The
			/// returned ids are lazy, so ParameterPredicate runs when the caller enumerates them.
			/// With no valid element the result is an empty array and hasCollected keeps its value.
			/// </summary>
			internal System.Collections.Generic.IEnumerable<global::Autodesk.Revit.DB.ElementId> CollectIds(System.Func<global::Autodesk.Revit.DB.FilteredElementCollector,global::Autodesk.Revit.DB.FilteredElementCollector> filter, ref bool hasCollected)
			{
				Element element = filter(new global::Autodesk.Revit.DB.FilteredElementCollector(this.ActiveDocument)).OfCategoryId(this.TargetCategory.Id).FirstElement();
				if (element != null)
				{
					if (ElementValidator.IsValid(element))
					{
						hasCollected = true;
						return System.Linq.Enumerable.Select<Parameter,ElementId>(System.Linq.Enumerable.Where<Parameter>(System.Linq.Enumerable.Cast<Parameter>(element.Parameters), new System.Func<Autodesk.Revit.DB.Parameter, bool>(this.Matches)), ConnectorFilters.DelegateCache.ParameterIdSelector ?? (ConnectorFilters.DelegateCache.ParameterIdSelector = new System.Func<Autodesk.Revit.DB.Parameter, Autodesk.Revit.DB.ElementId>(ConnectorFilters.DelegateCache.Instance.GetParameterId)));
					}
				}

				return System.Array.Empty<global::Autodesk.Revit.DB.ElementId>();
			}

			/// <summary>
			/// With no predicate every parameter is accepted.
			/// </summary>
			internal bool Matches(global::Autodesk.Revit.DB.Parameter parameter)
			{
				System.Func<global::Autodesk.Revit.DB.Parameter,bool> predicate = this.ParameterPredicate;
				if (predicate == null)
				{
					return true;
				}

				return predicate(parameter);
			}

			/// <summary>
			/// Yields batches lazily. The flag is set inside CollectIds before the yield hands back
			/// its batch, so it is already current when enumeration resumes.
			/// </summary>
			internal System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<global::Autodesk.Revit.DB.ElementId>> CollectIdBatches()
			{
				if (!this.SkipFiltering)
				{
					bool hasCollected = false;
					// Scopes other than Type and Instance skip sampling and go straight to the
					// fallback.
					if (this.Scope.Equals(global::Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope.Type))
					{
						yield return this.CollectIds(ConnectorFilters.DelegateCache.TypeScopeFilter ?? (ConnectorFilters.DelegateCache.TypeScopeFilter = new System.Func<Autodesk.Revit.DB.FilteredElementCollector, Autodesk.Revit.DB.FilteredElementCollector>(ConnectorFilters.DelegateCache.Instance.FilterTypes)), ref hasCollected);
					}
					else if (this.Scope.Equals(global::Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope.Instance))
					{
						yield return this.CollectIds(ConnectorFilters.DelegateCache.InstanceScopeFilter ?? (ConnectorFilters.DelegateCache.InstanceScopeFilter = new System.Func<Autodesk.Revit.DB.FilteredElementCollector, Autodesk.Revit.DB.FilteredElementCollector>(ConnectorFilters.DelegateCache.Instance.FilterInstances)), ref hasCollected);
					}

					// A found sample element ends the sequence after one batch. Example: Scope is
					// Type and the category has no elements, so the caller gets an empty batch and
					// then the common-parameter batch, two batches in all.
					if (hasCollected)
					{
						yield break;
					}
				}

				// Fallback: the filterable parameters for the single target category, also the
				// only batch when SkipFiltering is true.
				yield return global::Autodesk.Revit.DB.ParameterFilterUtilities.GetFilterableParametersInCommon(this.ActiveDocument, System.Linq.Enumerable.ToList<ElementId>(Sequences.Yield<ElementId>(this.TargetCategory.Id)));
			}

			/// <summary>
			/// Traced case by case, only Instance scope can reject: an id that resolves to a
			/// built-in parameter returns false there. Type scope and every other scope return true
			/// for any id, built-in or not.
			/// </summary>
			internal bool IsParameterInScope(global::Autodesk.Revit.DB.ElementId parameterId)
			{
				global::Autodesk.Revit.DB.BuiltInParameter builtInParameter;
				if (!this.Scope.Equals(global::Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope.Type) || !ConnectorFilters.TryGetBuiltInParameter(parameterId, out builtInParameter))
				{
					if (this.Scope.Equals(global::Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope.Instance))
					{
						return !ConnectorFilters.TryGetBuiltInParameter(parameterId, out builtInParameter);
					}

					return true;
				}

				return true;
			}
		}

		/// <summary>
		/// Shares the application and the document's binding map among the group filters.
		/// </summary>
		private sealed class BindingContext
		{
			public global::Autodesk.Revit.ApplicationServices.Application RevitApp;

			public global::Autodesk.Revit.DB.BindingMap Bindings;

			public BindingContext()
			{
			}
		}

		private sealed partial class DefinitionGroupFilter
		{
			/// <summary>
			/// The project parameters sharing one string key, handled together against the shared
			/// context.
			/// </summary>
			public System.Linq.IGrouping<string,ProjectParameterV2> Group;

			public ConnectorFilters.BindingContext Context;

			public DefinitionGroupFilter()
			{
			}
		}
	}
}
