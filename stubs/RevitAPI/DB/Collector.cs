// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
	public abstract class ElementFilter : IDisposable
	{
		protected ElementFilter(bool inverted)
		{
			Inverted = inverted;
		}

		public bool Inverted { get; }

		public bool PassesFilter(Element element) => Matches(element) != Inverted;

		public bool PassesFilter(Document document, ElementId elementId) => PassesFilter(document.GetElement(elementId));

		internal abstract bool Matches(Element element);

		public void Dispose() { }
	}

	public abstract class ElementQuickFilter : ElementFilter
	{
		protected ElementQuickFilter(bool inverted) : base(inverted) { }
	}

	public abstract class ElementSlowFilter : ElementFilter
	{
		protected ElementSlowFilter(bool inverted) : base(inverted) { }
	}

	public abstract class ElementLogicalFilter : ElementFilter
	{
		protected readonly List<ElementFilter> Filters;

		protected ElementLogicalFilter(IEnumerable<ElementFilter> filters) : base(false)
		{
			Filters = filters.ToList();
		}

		public IList<ElementFilter> GetFilters() => Filters.ToList();
	}

	public class LogicalAndFilter : ElementLogicalFilter
	{
		public LogicalAndFilter(IList<ElementFilter> filters) : base(filters) { }
		public LogicalAndFilter(ElementFilter filter1, ElementFilter filter2) : base(new[] { filter1, filter2 }) { }
		internal override bool Matches(Element element) => Filters.All(f => f.PassesFilter(element));
	}

	public class LogicalOrFilter : ElementLogicalFilter
	{
		public LogicalOrFilter(IList<ElementFilter> filters) : base(filters) { }
		public LogicalOrFilter(ElementFilter filter1, ElementFilter filter2) : base(new[] { filter1, filter2 }) { }
		internal override bool Matches(Element element) => Filters.Any(f => f.PassesFilter(element));
	}

	public class ElementClassFilter : ElementQuickFilter
	{
		private readonly Type type;

		public ElementClassFilter(Type type) : this(type, false) { }

		public ElementClassFilter(Type type, bool inverted) : base(inverted)
		{
			this.type = type;
		}

		internal override bool Matches(Element element) => type.IsInstanceOfType(element);
	}

	public class ElementMulticlassFilter : ElementQuickFilter
	{
		private readonly List<Type> types;

		public ElementMulticlassFilter(IList<Type> types) : this(types, false) { }

		public ElementMulticlassFilter(IList<Type> types, bool inverted) : base(inverted)
		{
			this.types = types.ToList();
		}

		internal override bool Matches(Element element) => types.Any(t => t.IsInstanceOfType(element));
	}

	public class ElementCategoryFilter : ElementQuickFilter
	{
		private readonly ElementId categoryId;

		public ElementCategoryFilter(BuiltInCategory category) : this(new ElementId(category), false) { }
		public ElementCategoryFilter(BuiltInCategory category, bool inverted) : this(new ElementId(category), inverted) { }
		public ElementCategoryFilter(ElementId categoryId) : this(categoryId, false) { }

		public ElementCategoryFilter(ElementId categoryId, bool inverted) : base(inverted)
		{
			this.categoryId = categoryId;
		}

		public ElementId CategoryId => categoryId;

		internal override bool Matches(Element element) => element.Category != null && element.Category.Id == categoryId;
	}

	public class ElementMulticategoryFilter : ElementQuickFilter
	{
		private readonly List<ElementId> categoryIds;

		public ElementMulticategoryFilter(ICollection<BuiltInCategory> categories) : this(categories, false) { }

		public ElementMulticategoryFilter(ICollection<BuiltInCategory> categories, bool inverted) : base(inverted)
		{
			categoryIds = categories.Select(c => new ElementId(c)).ToList();
		}

		public ElementMulticategoryFilter(ICollection<ElementId> categoryIds) : this(categoryIds, false) { }

		public ElementMulticategoryFilter(ICollection<ElementId> categoryIds, bool inverted) : base(inverted)
		{
			this.categoryIds = categoryIds.ToList();
		}

		internal override bool Matches(Element element) => element.Category != null && categoryIds.Contains(element.Category.Id);
	}

	public class ElementIsElementTypeFilter : ElementQuickFilter
	{
		public ElementIsElementTypeFilter() : base(false) { }
		public ElementIsElementTypeFilter(bool inverted) : base(inverted) { }
		internal override bool Matches(Element element) => element is ElementType;
	}

	public class ElementIdSetFilter : ElementQuickFilter
	{
		private readonly HashSet<ElementId> ids;

		public ElementIdSetFilter(ICollection<ElementId> ids) : base(false)
		{
			this.ids = new HashSet<ElementId>(ids);
		}

		internal override bool Matches(Element element) => ids.Contains(element.Id);
	}

	public class ExclusionFilter : ElementQuickFilter
	{
		private readonly HashSet<ElementId> ids;

		public ExclusionFilter(ICollection<ElementId> ids) : base(false)
		{
			this.ids = new HashSet<ElementId>(ids);
		}

		internal override bool Matches(Element element) => !ids.Contains(element.Id);
	}

	public class ElementLevelFilter : ElementQuickFilter
	{
		private readonly ElementId levelId;

		public ElementLevelFilter(ElementId levelId) : this(levelId, false) { }

		public ElementLevelFilter(ElementId levelId, bool inverted) : base(inverted)
		{
			this.levelId = levelId;
		}

		internal override bool Matches(Element element) => element.LevelId == levelId;
	}

	public class ElementOwnerViewFilter : ElementQuickFilter
	{
		private readonly ElementId viewId;

		public ElementOwnerViewFilter(ElementId viewId) : this(viewId, false) { }

		public ElementOwnerViewFilter(ElementId viewId, bool inverted) : base(inverted)
		{
			this.viewId = viewId;
		}

		internal override bool Matches(Element element) => element.OwnerViewId == viewId;
	}

	public class FamilySymbolFilter : ElementQuickFilter
	{
		private readonly ElementId familyId;

		public FamilySymbolFilter(ElementId familyId) : base(false)
		{
			this.familyId = familyId;
		}

		internal override bool Matches(Element element) => element is FamilySymbol symbol && symbol.Family?.Id == familyId;
	}

	public class FamilyInstanceFilter : ElementSlowFilter
	{
		private readonly ElementId symbolId;

		public FamilyInstanceFilter(Document document, ElementId familySymbolId) : base(false)
		{
			symbolId = familySymbolId;
		}

		internal override bool Matches(Element element) => element is FamilyInstance && element.GetTypeId() == symbolId;
	}

	public class BoundingBoxIntersectsFilter : ElementQuickFilter
	{
		private readonly Outline outline;
		private readonly double tolerance;

		public BoundingBoxIntersectsFilter(Outline outline) : this(outline, 0, false) { }
		public BoundingBoxIntersectsFilter(Outline outline, bool inverted) : this(outline, 0, inverted) { }
		public BoundingBoxIntersectsFilter(Outline outline, double tolerance) : this(outline, tolerance, false) { }

		public BoundingBoxIntersectsFilter(Outline outline, double tolerance, bool inverted) : base(inverted)
		{
			this.outline = outline;
			this.tolerance = tolerance;
		}

		internal override bool Matches(Element element)
		{
			var box = element.get_BoundingBox(null);
			return box != null && outline.Intersects(new Outline(box.Min, box.Max), tolerance);
		}
	}

	public class BoundingBoxIsInsideFilter : ElementQuickFilter
	{
		private readonly Outline outline;

		public BoundingBoxIsInsideFilter(Outline outline) : this(outline, false) { }

		public BoundingBoxIsInsideFilter(Outline outline, bool inverted) : base(inverted)
		{
			this.outline = outline;
		}

		internal override bool Matches(Element element)
		{
			var box = element.get_BoundingBox(null);
			return box != null && outline.Contains(box.Min, 0) && outline.Contains(box.Max, 0);
		}
	}

	public class ElementIntersectsSolidFilter : ElementSlowFilter
	{
		private readonly Solid solid;

		public ElementIntersectsSolidFilter(Solid solid) : this(solid, false) { }

		public ElementIntersectsSolidFilter(Solid solid, bool inverted) : base(inverted)
		{
			this.solid = solid;
		}

		public Solid GetSolid() => solid;

		internal override bool Matches(Element element)
		{
			var solidBox = solid.GetBoundingBox();
			var box = element.get_BoundingBox(null);
			return box != null && new Outline(solidBox.Min, solidBox.Max).Intersects(new Outline(box.Min, box.Max), 0);
		}
	}

	public class ElementParameterFilter : ElementSlowFilter
	{
		private readonly List<FilterRule> rules;

		public ElementParameterFilter(FilterRule rule) : this(new[] { rule }, false) { }
		public ElementParameterFilter(FilterRule rule, bool inverted) : this(new[] { rule }, inverted) { }
		public ElementParameterFilter(IList<FilterRule> rules) : this(rules, false) { }

		public ElementParameterFilter(IList<FilterRule> rules, bool inverted) : base(inverted)
		{
			this.rules = rules.ToList();
		}

		public IList<FilterRule> GetRules() => rules.ToList();

		internal override bool Matches(Element element) => rules.All(r => r.ElementPasses(element));
	}

	public abstract class FilterRule
	{
		public abstract bool ElementPasses(Element element);
	}

	public class ParameterValueProvider
	{
		public ParameterValueProvider(ElementId parameter)
		{
			Parameter = parameter;
		}

		public ElementId Parameter { get; set; }

		internal Parameter Find(Element element) =>
			element.ParameterList.FirstOrDefault(p => p.Id == Parameter);
	}

	/// <summary>Compares a parameter's value with a given value.</summary>
	public class FilterValueRule : FilterRule
	{
		private readonly ParameterValueProvider provider;
		private readonly Func<Parameter, bool> test;

		internal FilterValueRule(ParameterValueProvider provider, Func<Parameter, bool> test)
		{
			this.provider = provider;
			this.test = test;
		}

		public override bool ElementPasses(Element element)
		{
			var parameter = provider.Find(element);
			return parameter != null && test(parameter);
		}
	}

	public class FilterInverseRule : FilterRule
	{
		private readonly FilterRule inner;

		public FilterInverseRule(FilterRule innerRule)
		{
			inner = innerRule;
		}

		public FilterRule GetInnerRule() => inner;
		public override bool ElementPasses(Element element) => !inner.ElementPasses(element);
	}

	public static class ParameterFilterRuleFactory
	{
		private static FilterRule Rule(ElementId parameter, Func<Parameter, bool> test) =>
			new FilterValueRule(new ParameterValueProvider(parameter), test);

		private static int Compare(Parameter p, double value, double epsilon)
		{
			var actual = p.StorageType == StorageType.Integer ? p.AsInteger() : p.AsDouble();
			return Math.Abs(actual - value) <= epsilon ? 0 : actual.CompareTo(value);
		}

		public static FilterRule CreateEqualsRule(ElementId parameter, string value) => Rule(parameter, p => string.Equals(p.AsString() ?? p.AsValueString(), value, StringComparison.Ordinal));
		public static FilterRule CreateEqualsRule(ElementId parameter, int value) => Rule(parameter, p => p.AsInteger() == value);
		public static FilterRule CreateEqualsRule(ElementId parameter, double value, double epsilon) => Rule(parameter, p => Compare(p, value, epsilon) == 0);
		public static FilterRule CreateEqualsRule(ElementId parameter, ElementId value) => Rule(parameter, p => p.AsElementId() == value);
		public static FilterRule CreateNotEqualsRule(ElementId parameter, string value) => Rule(parameter, p => !string.Equals(p.AsString() ?? p.AsValueString(), value, StringComparison.Ordinal));
		public static FilterRule CreateNotEqualsRule(ElementId parameter, int value) => Rule(parameter, p => p.AsInteger() != value);
		public static FilterRule CreateNotEqualsRule(ElementId parameter, ElementId value) => Rule(parameter, p => p.AsElementId() != value);
		public static FilterRule CreateContainsRule(ElementId parameter, string value) => Rule(parameter, p => (p.AsString() ?? string.Empty).Contains(value));
		public static FilterRule CreateNotContainsRule(ElementId parameter, string value) => Rule(parameter, p => !(p.AsString() ?? string.Empty).Contains(value));
		public static FilterRule CreateBeginsWithRule(ElementId parameter, string value) => Rule(parameter, p => (p.AsString() ?? string.Empty).StartsWith(value, StringComparison.Ordinal));
		public static FilterRule CreateEndsWithRule(ElementId parameter, string value) => Rule(parameter, p => (p.AsString() ?? string.Empty).EndsWith(value, StringComparison.Ordinal));
		public static FilterRule CreateNotBeginsWithRule(ElementId parameter, string value) => Rule(parameter, p => !(p.AsString() ?? string.Empty).StartsWith(value, StringComparison.Ordinal));
		public static FilterRule CreateNotEndsWithRule(ElementId parameter, string value) => Rule(parameter, p => !(p.AsString() ?? string.Empty).EndsWith(value, StringComparison.Ordinal));
		public static FilterRule CreateGreaterOrEqualRule(ElementId parameter, double value, double epsilon) => Rule(parameter, p => Compare(p, value, epsilon) >= 0);
		public static FilterRule CreateGreaterOrEqualRule(ElementId parameter, int value) => Rule(parameter, p => p.AsInteger() >= value);
		public static FilterRule CreateLessOrEqualRule(ElementId parameter, double value, double epsilon) => Rule(parameter, p => Compare(p, value, epsilon) <= 0);
		public static FilterRule CreateLessOrEqualRule(ElementId parameter, int value) => Rule(parameter, p => p.AsInteger() <= value);
		public static FilterRule CreateGreaterRule(ElementId parameter, double value, double epsilon) => Rule(parameter, p => Compare(p, value, epsilon) > 0);
		public static FilterRule CreateGreaterRule(ElementId parameter, int value) => Rule(parameter, p => p.AsInteger() > value);
		public static FilterRule CreateLessRule(ElementId parameter, double value, double epsilon) => Rule(parameter, p => Compare(p, value, epsilon) < 0);
		public static FilterRule CreateLessRule(ElementId parameter, int value) => Rule(parameter, p => p.AsInteger() < value);
		public static FilterRule CreateEqualsRule(ElementId parameter, string value, bool caseSensitive) => Rule(parameter, p => CompareText(p, value, caseSensitive) == 0);
		public static FilterRule CreateNotEqualsRule(ElementId parameter, string value, bool caseSensitive) => Rule(parameter, p => CompareText(p, value, caseSensitive) != 0);
		public static FilterRule CreateContainsRule(ElementId parameter, string value, bool caseSensitive) => Rule(parameter, p => Text(p).IndexOf(value, Comparison(caseSensitive)) >= 0);
		public static FilterRule CreateNotContainsRule(ElementId parameter, string value, bool caseSensitive) => Rule(parameter, p => Text(p).IndexOf(value, Comparison(caseSensitive)) < 0);
		public static FilterRule CreateBeginsWithRule(ElementId parameter, string value, bool caseSensitive) => Rule(parameter, p => Text(p).StartsWith(value, Comparison(caseSensitive)));
		public static FilterRule CreateNotBeginsWithRule(ElementId parameter, string value, bool caseSensitive) => Rule(parameter, p => !Text(p).StartsWith(value, Comparison(caseSensitive)));
		public static FilterRule CreateEndsWithRule(ElementId parameter, string value, bool caseSensitive) => Rule(parameter, p => Text(p).EndsWith(value, Comparison(caseSensitive)));
		public static FilterRule CreateNotEndsWithRule(ElementId parameter, string value, bool caseSensitive) => Rule(parameter, p => !Text(p).EndsWith(value, Comparison(caseSensitive)));
		public static FilterRule CreateGreaterRule(ElementId parameter, string value, bool caseSensitive) => Rule(parameter, p => CompareText(p, value, caseSensitive) > 0);
		public static FilterRule CreateGreaterOrEqualRule(ElementId parameter, string value, bool caseSensitive) => Rule(parameter, p => CompareText(p, value, caseSensitive) >= 0);
		public static FilterRule CreateLessRule(ElementId parameter, string value, bool caseSensitive) => Rule(parameter, p => CompareText(p, value, caseSensitive) < 0);
		public static FilterRule CreateLessOrEqualRule(ElementId parameter, string value, bool caseSensitive) => Rule(parameter, p => CompareText(p, value, caseSensitive) <= 0);

		private static string Text(Parameter p) => p.AsString() ?? p.AsValueString() ?? string.Empty;
		private static StringComparison Comparison(bool caseSensitive) => caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
		private static int CompareText(Parameter p, string value, bool caseSensitive) => string.Compare(Text(p), value, Comparison(caseSensitive));

		public static FilterRule CreateHasValueParameterRule(ElementId parameter) => Rule(parameter, p => p.HasValue);
		public static FilterRule CreateHasNoValueParameterRule(ElementId parameter) => Rule(parameter, p => !p.HasValue);
		public static FilterRule CreateSharedParameterApplicableRule(string parameterName) => new SharedParameterApplicableRule(parameterName);
	}

	public class SharedParameterApplicableRule : FilterRule
	{
		public SharedParameterApplicableRule(string parameterName)
		{
			ParameterName = parameterName;
		}

		public string ParameterName { get; set; }
		public override bool ElementPasses(Element element) => element.LookupParameter(ParameterName) != null;
	}

	public static class ParameterFilterUtilities
	{
		public static ICollection<ElementId> GetFilterableParametersInCommon(Document document, ICollection<ElementId> categories)
		{
			var elements = document.Elements.Where(e => e.Category != null && categories.Contains(e.Category.Id)).ToList();
			if (elements.Count == 0)
				return new List<ElementId>();
			return elements.Select(e => (IEnumerable<ElementId>)e.ParameterList.Select(p => p.Id)).Aggregate((a, b) => a.Intersect(b)).Distinct().ToList();
		}
	}

	/// <summary>Filters a document's elements by class, category, ids and filters.</summary>
	public class FilteredElementCollector : IEnumerable<Element>, IDisposable
	{
		private readonly Document document;
		private IEnumerable<Element> source;

		public FilteredElementCollector(Document document)
		{
			this.document = document;
			source = document.Elements;
		}

		public FilteredElementCollector(Document document, ElementId viewId) : this(document)
		{
			source = source.Where(e => e.OwnerViewId == ElementId.InvalidElementId || e.OwnerViewId == viewId).Where(e => !(e is ElementType));
		}

		public FilteredElementCollector(Document document, ICollection<ElementId> elementIds) : this(document)
		{
			var ids = new HashSet<ElementId>(elementIds);
			source = source.Where(e => ids.Contains(e.Id));
		}

		private FilteredElementCollector Where(Func<Element, bool> predicate)
		{
			source = source.Where(predicate).ToList();
			return this;
		}

		public FilteredElementCollector OfClass(Type type) => Where(type.IsInstanceOfType);
		public FilteredElementCollector OfCategory(BuiltInCategory category) => OfCategoryId(new ElementId(category));
		public FilteredElementCollector OfCategoryId(ElementId categoryId) => Where(e => e.Category != null && e.Category.Id == categoryId);
		public FilteredElementCollector WhereElementIsElementType() => Where(e => e is ElementType);
		public FilteredElementCollector WhereElementIsNotElementType() => Where(e => !(e is ElementType));
		public FilteredElementCollector WhereElementIsViewIndependent() => Where(e => e.OwnerViewId == ElementId.InvalidElementId);
		public FilteredElementCollector WherePasses(ElementFilter filter) => Where(filter.PassesFilter);
		public FilteredElementCollector OwnedByView(ElementId viewId) => Where(e => e.OwnerViewId == viewId);

		public FilteredElementCollector Excluding(ICollection<ElementId> idsToExclude)
		{
			var ids = new HashSet<ElementId>(idsToExclude);
			return Where(e => !ids.Contains(e.Id));
		}

		public FilteredElementCollector UnionWith(FilteredElementCollector other)
		{
			var mine = source.ToList();
			source = mine.Concat(other.source.Where(e => !mine.Contains(e))).ToList();
			return this;
		}

		public FilteredElementCollector IntersectWith(FilteredElementCollector other)
		{
			var theirs = new HashSet<Element>(other.source);
			return Where(theirs.Contains);
		}

		public IList<Element> ToElements() => source.ToList();
		public ICollection<ElementId> ToElementIds() => source.Select(e => e.Id).ToList();
		public Element FirstElement() => source.FirstOrDefault();
		public ElementId FirstElementId() => source.FirstOrDefault()?.Id ?? ElementId.InvalidElementId;
		public int GetElementCount() => source.Count();
		public IEnumerator<Element> GetEnumerator() => source.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
		public void Dispose() { }
	}
}
