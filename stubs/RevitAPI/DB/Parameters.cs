// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
	public enum StorageType
	{
		None = 0,
		Integer = 1,
		Double = 2,
		String = 3,
		ElementId = 4
	}

	/// <summary>A value of an element, kept with its storage type.</summary>
	public class Parameter : IDisposable
	{
		private object value;

		internal Parameter(Element element, Definition definition, StorageType storageType)
		{
			Element = element;
			Definition = definition;
			StorageType = storageType;
		}

		public Element Element { get; }
		public Definition Definition { get; }
		public StorageType StorageType { get; }
		public bool IsReadOnly { get; internal set; }
		public bool UserModifiable => !IsReadOnly;
		public bool IsShared => Definition is ExternalDefinition;
		public Guid GUID => Definition is ExternalDefinition external ? external.GUID : throw new Exceptions.InvalidOperationException("The parameter is not a shared parameter.");
		public bool HasValue => value != null;

		public ElementId Id =>
			Definition is InternalDefinition d && d.BuiltInParameter != BuiltInParameter.INVALID ? new ElementId(d.BuiltInParameter) : Definition.Id;

		internal object RawValue
		{
			get => value;
			set => this.value = value;
		}

		internal Parameter CopyTo(Element element) =>
			new Parameter(element, Definition, StorageType) { IsReadOnly = IsReadOnly, value = value };

		public double AsDouble() => StorageType == StorageType.Double && value != null ? (double)value : 0;
		public int AsInteger() => StorageType == StorageType.Integer && value != null ? (int)value : 0;
		public string AsString() => StorageType == StorageType.String ? (string)value : null;
		public ElementId AsElementId() => StorageType == StorageType.ElementId && value != null ? (ElementId)value : ElementId.InvalidElementId;

		public string AsValueString()
		{
			switch (StorageType)
			{
				case StorageType.Double:
					return HasValue ? AsDouble().ToString("0.###", CultureInfo.CurrentCulture) : string.Empty;
				case StorageType.Integer:
					return HasValue ? AsInteger().ToString(CultureInfo.CurrentCulture) : string.Empty;
				case StorageType.ElementId:
					return Element?.Document?.GetElement(AsElementId())?.Name ?? string.Empty;
				default:
					return AsString();
			}
		}

		private bool Store(StorageType storageType, object newValue)
		{
			if (IsReadOnly)
				throw new Exceptions.InvalidOperationException("The parameter is read-only.");
			if (StorageType != storageType)
				return false;
			var old = value;
			value = newValue;
			Element?.Document?.Record(() => value = old);
			return true;
		}

		public bool Set(double value) => Store(StorageType.Double, value);
		public bool Set(int value) => Store(StorageType.Integer, value);
		public bool Set(string value) => Store(StorageType.String, value);
		public bool Set(ElementId value) => Store(StorageType.ElementId, value);

		public bool SetValueString(string valueString)
		{
			switch (StorageType)
			{
				case StorageType.Double:
					return double.TryParse(valueString, NumberStyles.Float, CultureInfo.CurrentCulture, out var d) && Set(d);
				case StorageType.Integer:
					return int.TryParse(valueString, NumberStyles.Integer, CultureInfo.CurrentCulture, out var i) && Set(i);
				default:
					return false;
			}
		}

		public bool ClearValue()
		{
			var old = value;
			value = null;
			Element?.Document?.Record(() => value = old);
			return true;
		}

		public ForgeTypeId GetUnitTypeId() => Definition.GetDataType();

		public void Dispose() { }
	}

	public abstract class Definition
	{
		protected Definition(string name)
		{
			Name = name;
		}

		public string Name { get; }
		internal ForgeTypeId DataType = new ForgeTypeId(string.Empty);
		internal ForgeTypeId GroupType = new ForgeTypeId(string.Empty);
		internal ElementId Id = ElementId.InvalidElementId;
		public ForgeTypeId GetDataType() => DataType;
		public ForgeTypeId GetGroupTypeId() => GroupType;
		public ParameterType ParameterType { get; internal set; }
	}

	public class InternalDefinition : Definition
	{
		internal InternalDefinition(string name, BuiltInParameter builtInParameter) : base(name)
		{
			BuiltInParameter = builtInParameter;
		}

		public BuiltInParameter BuiltInParameter { get; }
		public new ElementId Id => BuiltInParameter != BuiltInParameter.INVALID ? new ElementId(BuiltInParameter) : base.Id;
		public bool VariesAcrossGroups { get; internal set; }
		public bool Visible => true;
	}

	public class ExternalDefinition : Definition
	{
		internal ExternalDefinition(string name, Guid guid) : base(name)
		{
			GUID = guid;
		}

		public Guid GUID { get; }
		public string Description { get; internal set; } = string.Empty;
		public bool Visible { get; internal set; } = true;
		public bool UserModifiable { get; internal set; } = true;
		public DefinitionGroup OwnerGroup { get; internal set; }
	}

	public class ExternalDefinitionCreationOptions
	{
		public ExternalDefinitionCreationOptions(string name, ForgeTypeId dataType)
		{
			Name = name;
			Type = dataType;
		}

		public string Name { get; set; }
		public ForgeTypeId Type { get; set; }
		public Guid? GUID { get; set; }
		public string Description { get; set; } = string.Empty;
		public bool Visible { get; set; } = true;
		public bool UserModifiable { get; set; } = true;
	}

	public class Definitions : IEnumerable
	{
		private readonly DefinitionGroup group;
		private readonly List<Definition> items = new List<Definition>();

		internal Definitions(DefinitionGroup group)
		{
			this.group = group;
		}

		public int Size => items.Count;
		public bool IsEmpty => items.Count == 0;
		public Definition get_Item(string name) => items.FirstOrDefault(d => d.Name == name);
		public bool Contains(Definition definition) => items.Contains(definition);

		public Definition Create(ExternalDefinitionCreationOptions option)
		{
			var definition = new ExternalDefinition(option.Name, option.GUID ?? Guid.NewGuid())
			{
				Description = option.Description,
				Visible = option.Visible,
				UserModifiable = option.UserModifiable,
				OwnerGroup = group,
				DataType = option.Type
			};
			items.Add(definition);
			return definition;
		}

		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public class DefinitionGroup
	{
		internal DefinitionGroup(string name)
		{
			Name = name;
			Definitions = new Definitions(this);
		}

		public string Name { get; }
		public Definitions Definitions { get; }
	}

	public class ParameterSet : IEnumerable
	{
		private readonly List<Parameter> items = new List<Parameter>();
		public int Size => items.Count;
		public bool IsEmpty => items.Count == 0;

		public bool Insert(Parameter item)
		{
			if (items.Contains(item))
				return false;
			items.Add(item);
			return true;
		}

		public bool Contains(Parameter item) => items.Contains(item);
		public IEnumerator GetEnumerator() => items.GetEnumerator();
		public ParameterSetIterator ForwardIterator() => new ParameterSetIterator(items);
	}

	public class ParameterSetIterator : IEnumerator
	{
		private readonly List<Parameter> items;
		private int index = -1;

		internal ParameterSetIterator(List<Parameter> items)
		{
			this.items = items;
		}

		public object Current => items[index];
		public bool MoveNext() => ++index < items.Count;
		public void Reset() => index = -1;
	}

	public class ForgeTypeId : IEquatable<ForgeTypeId>
	{
		public ForgeTypeId() : this(string.Empty) { }

		public ForgeTypeId(string typeId)
		{
			TypeId = typeId ?? string.Empty;
		}

		public string TypeId { get; }
		public bool Empty() => TypeId.Length == 0;
		public bool Equals(ForgeTypeId other) => !(other is null) && TypeId == other.TypeId;
		public override bool Equals(object obj) => obj is ForgeTypeId other && Equals(other);
		public override int GetHashCode() => TypeId.GetHashCode();
		public override string ToString() => TypeId;
		public static bool operator ==(ForgeTypeId left, ForgeTypeId right) => left is null ? right is null : left.Equals(right);
		public static bool operator !=(ForgeTypeId left, ForgeTypeId right) => !(left == right);
	}

	public static class LabelUtils
	{
		/// <summary>Built-in parameters are named by their enum names here.</summary>
		public static string GetLabelFor(BuiltInParameter builtInParameter) => builtInParameter.ToString();

		/// <summary>Categories are named by their enum names without the OST_ prefix, as the document's categories are.</summary>
		public static string GetLabelFor(BuiltInCategory builtInCategory)
		{
			var name = builtInCategory.ToString();
			return name.StartsWith("OST_", System.StringComparison.Ordinal) ? name.Substring(4) : name;
		}

		/// <summary>Units are named by the name their id carries, e.g. "feet".</summary>
		public static string GetLabelForUnit(ForgeTypeId unitTypeId)
		{
			var name = unitTypeId.TypeId.Substring(unitTypeId.TypeId.IndexOf(':') + 1);
			return name.Contains("-") ? name.Substring(0, name.IndexOf('-')) : name;
		}
	}

	public static class SpecTypeId
	{
		private static ForgeTypeId Spec(string name) => new ForgeTypeId("autodesk.spec.aec:" + name);
		public static ForgeTypeId AirFlow => Spec("airFlow");
		public static ForgeTypeId Angle => Spec("angle");
		public static ForgeTypeId Area => Spec("area");
		public static ForgeTypeId CableTraySize => Spec("cableTraySize");
		public static ForgeTypeId ConduitSize => Spec("conduitSize");
		public static ForgeTypeId Currency => Spec("currency");
		public static ForgeTypeId Current => Spec("current");
		public static ForgeTypeId DuctInsulationThickness => Spec("ductInsulationThickness");
		public static ForgeTypeId DuctLiningThickness => Spec("ductLiningThickness");
		public static ForgeTypeId DuctSize => Spec("ductSize");
		public static ForgeTypeId ElectricalPower => Spec("electricalPower");
		public static ForgeTypeId HvacPressure => Spec("hvacPressure");
		public static ForgeTypeId Length => Spec("length");
		public static ForgeTypeId Mass => Spec("mass");
		public static ForgeTypeId Number => Spec("number");
		public static ForgeTypeId MassDensity => Spec("massDensity");
		public static ForgeTypeId PipeDimension => Spec("pipeDimension");
		public static ForgeTypeId PipeInsulationThickness => Spec("pipeInsulationThickness");
		public static ForgeTypeId PipeSize => Spec("pipeSize");
		public static ForgeTypeId PipingPressure => Spec("pipingPressure");
		public static ForgeTypeId Slope => Spec("slope");
		public static ForgeTypeId Speed => Spec("speed");
		public static ForgeTypeId Time => Spec("time");
		public static ForgeTypeId Volume => Spec("volume");
		public static ForgeTypeId Wattage => Spec("wattage");
		public static ForgeTypeId WireDiameter => Spec("wireDiameter");
	}

	public enum UnitType
	{
	}

	public enum ParameterType
	{
		Invalid = 0,
		Material = 1,
		Image = 2,
		LoadClassification = 3
	}

	public class ParameterElement : Element
	{
		internal ParameterElement() { }

		internal Definition ParameterDefinition;
		public Definition GetDefinition() => ParameterDefinition;
	}

	public class SharedParameterElement : ParameterElement
	{
		internal SharedParameterElement() { }

		public Guid GuidValue => ((ExternalDefinition)ParameterDefinition).GUID;

		public static SharedParameterElement Lookup(Document document, Guid guid) =>
			new FilteredElementCollector(document).OfClass(typeof(SharedParameterElement)).Cast<SharedParameterElement>().FirstOrDefault(e => e.GuidValue == guid);
	}

	public abstract class Binding
	{
	}

	public abstract class ElementBinding : Binding
	{
		protected ElementBinding(CategorySet categories)
		{
			Categories = categories;
		}

		public CategorySet Categories { get; set; }
	}

	public class InstanceBinding : ElementBinding
	{
		public InstanceBinding() : base(new CategorySet()) { }
		public InstanceBinding(CategorySet categories) : base(categories) { }
	}

	public class TypeBinding : ElementBinding
	{
		public TypeBinding() : base(new CategorySet()) { }
		public TypeBinding(CategorySet categories) : base(categories) { }
	}

	public class BindingMap : IEnumerable
	{
		private readonly List<KeyValuePair<Definition, Binding>> items = new List<KeyValuePair<Definition, Binding>>();
		public int Size => items.Count;
		public bool IsEmpty => items.Count == 0;
		public bool Contains(Definition key) => items.Any(i => i.Key.Name == key.Name);
		public Binding get_Item(Definition key) => items.FirstOrDefault(i => i.Key.Name == key.Name).Value;

		public bool Insert(Definition key, Binding item)
		{
			if (Contains(key))
				return false;
			items.Add(new KeyValuePair<Definition, Binding>(key, item));
			return true;
		}

		public bool ReInsert(Definition key, Binding item)
		{
			Remove(key);
			items.Add(new KeyValuePair<Definition, Binding>(key, item));
			return true;
		}

		public bool Remove(Definition key) => items.RemoveAll(i => i.Key.Name == key.Name) > 0;
		public DefinitionBindingMapIterator ForwardIterator() => new DefinitionBindingMapIterator(items);
		public IEnumerator GetEnumerator() => items.Select(i => i.Value).GetEnumerator();
	}

	public class DefinitionBindingMapIterator : IEnumerator
	{
		private readonly List<KeyValuePair<Definition, Binding>> items;
		private int index = -1;

		internal DefinitionBindingMapIterator(List<KeyValuePair<Definition, Binding>> items)
		{
			this.items = items;
		}

		public Definition Key => items[index].Key;
		public object Current => items[index].Value;
		public bool MoveNext() => ++index < items.Count;
		public void Reset() => index = -1;
	}

	public abstract class ParameterValue
	{
	}

	public static class UnitUtils
	{
		/// <summary>Internal units are feet, square and cubic feet, radians; other units convert by factor.</summary>
		public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId) => value / Factor(unitTypeId);

		public static double ConvertToInternalUnits(double value, ForgeTypeId unitTypeId) => value * Factor(unitTypeId);

		private static double Factor(ForgeTypeId unit)
		{
			var id = unit?.TypeId ?? string.Empty;
			if (id.Contains(":millimeters")) return 304.8;
			if (id.Contains(":centimeters")) return 30.48;
			if (id.Contains(":meters")) return 0.3048;
			if (id.Contains(":inches")) return 12;
			if (id.Contains(":degrees")) return 180 / Math.PI;
			return 1;
		}
	}

	public static class UnitTypeId
	{
		private static ForgeTypeId Unit(string name) => new ForgeTypeId("autodesk.unit.unit:" + name);
		public static ForgeTypeId Feet => Unit("feet");
		public static ForgeTypeId Inches => Unit("inches");
		public static ForgeTypeId Millimeters => Unit("millimeters");
		public static ForgeTypeId Centimeters => Unit("centimeters");
		public static ForgeTypeId Meters => Unit("meters");
		public static ForgeTypeId Degrees => Unit("degrees");
		public static ForgeTypeId Radians => Unit("radians");
	}

	public static class UnitFormatUtils
	{
		public static string Format(Units units, ForgeTypeId specTypeId, double value, bool forEditing) =>
			value.ToString("0.###", CultureInfo.CurrentCulture);

		/// <summary>Reads back what Format writes.</summary>
		public static bool TryParse(Units units, ForgeTypeId specTypeId, string stringToParse, out double value) =>
			double.TryParse(stringToParse, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out value);
	}

	public class Units
	{
		public Units(UnitSystem unitSystem)
		{
			UnitSystem = unitSystem;
		}

		internal UnitSystem UnitSystem { get; }
		private readonly Dictionary<ForgeTypeId, FormatOptions> formats = new Dictionary<ForgeTypeId, FormatOptions>();

		public FormatOptions GetFormatOptions(ForgeTypeId specTypeId) =>
			formats.TryGetValue(specTypeId, out var options) ? options : new FormatOptions(UnitSystem == UnitSystem.Metric ? UnitTypeId.Millimeters : UnitTypeId.Feet);

		public void SetFormatOptions(ForgeTypeId specTypeId, FormatOptions options) => formats[specTypeId] = options;
	}

	public enum UnitSystem
	{
		Imperial = 0,
		Metric = 1
	}
}
