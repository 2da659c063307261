// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
	public class ElementId : IComparable<ElementId>, IEquatable<ElementId>
	{
		public ElementId(int id)
		{
			Value = id;
		}

		public ElementId(long id)
		{
			Value = id;
		}

		public ElementId(BuiltInCategory id)
		{
			Value = (int)id;
		}

		public ElementId(BuiltInParameter id)
		{
			Value = (int)id;
		}

		public long Value { get; }
		public int IntegerValue => (int)Value;
		public static ElementId InvalidElementId => new ElementId(-1);

		public int Compare(ElementId id) => Value.CompareTo(id.Value);
		public int CompareTo(ElementId other) => other is null ? 1 : Value.CompareTo(other.Value);
		public bool Equals(ElementId other) => !(other is null) && Value == other.Value;
		public override bool Equals(object obj) => obj is ElementId other && Equals(other);
		public override int GetHashCode() => Value.GetHashCode();
		public override string ToString() => Value.ToString();

		public static bool operator ==(ElementId left, ElementId right) => left is null ? right is null : left.Equals(right);
		public static bool operator !=(ElementId left, ElementId right) => !(left == right);
		public static bool operator <(ElementId left, ElementId right) => left.Value < right.Value;
		public static bool operator >(ElementId left, ElementId right) => left.Value > right.Value;
		public static bool operator <=(ElementId left, ElementId right) => left.Value <= right.Value;
		public static bool operator >=(ElementId left, ElementId right) => left.Value >= right.Value;
	}

	public partial class Element : IDisposable
	{
		internal readonly List<Parameter> ParameterList = new List<Parameter>();
		internal readonly Dictionary<Guid, Entity> Entities = new Dictionary<Guid, Entity>();
		private string name = string.Empty;
		private ElementId typeId = ElementId.InvalidElementId;
		internal GeometryElement Geometry;
		internal BoundingBoxXYZ BoundingBox;

		internal Element() { }

		public Document Document { get; internal set; }
		public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
		public string UniqueId { get; internal set; } = Guid.NewGuid().ToString();
		public Category Category { get; internal set; }
		public Location Location { get; internal set; }
		public ElementId LevelId { get; internal set; } = ElementId.InvalidElementId;
		public ElementId OwnerViewId { get; internal set; } = ElementId.InvalidElementId;
		public ElementId GroupId { get; internal set; } = ElementId.InvalidElementId;
		public ElementId AssemblyInstanceId { get; internal set; } = ElementId.InvalidElementId;
		public WorksetId WorksetId { get; internal set; } = WorksetId.InvalidWorksetId;
		public ElementId CreatedPhaseId { get; set; } = ElementId.InvalidElementId;
		public bool ViewSpecific => OwnerViewId != ElementId.InvalidElementId;
		public bool Pinned { get; set; }
		public bool IsValidObject => Document != null && Document.Contains(Id);

		public virtual string Name
		{
			get => name;
			set => name = value;
		}

		public ParameterSet Parameters
		{
			get
			{
				var set = new ParameterSet();
				foreach (var parameter in ParameterList)
					set.Insert(parameter);
				return set;
			}
		}

		public IList<Parameter> GetOrderedParameters() => ParameterList.ToList();

		public Parameter get_Parameter(BuiltInParameter parameterId) =>
			ParameterList.FirstOrDefault(p => p.Definition is InternalDefinition d && d.BuiltInParameter == parameterId && parameterId != BuiltInParameter.INVALID);

		public Parameter get_Parameter(Guid guid) => ParameterList.FirstOrDefault(p => p.IsShared && p.GUID == guid);

		public Parameter get_Parameter(Definition definition) => ParameterList.FirstOrDefault(p => p.Definition == definition || p.Definition.Name == definition.Name);

		public Parameter LookupParameter(string name) => ParameterList.FirstOrDefault(p => p.Definition.Name == name);

		public IList<Parameter> GetParameters(string name) => ParameterList.Where(p => p.Definition.Name == name).ToList();

		/// <summary>Adds a built-in parameter with its value (used when elements are created).</summary>
		internal Parameter AddParameter(BuiltInParameter parameterId, StorageType storageType, object value = null, bool isReadOnly = false)
		{
			var parameter = get_Parameter(parameterId);
			if (parameter == null)
			{
				parameter = new Parameter(this, new InternalDefinition(parameterId.ToString(), parameterId), storageType) { IsReadOnly = isReadOnly };
				ParameterList.Add(parameter);
			}
			parameter.RawValue = value;
			return parameter;
		}

		/// <summary>Adds a project or shared parameter with its value.</summary>
		internal Parameter AddParameter(string name, StorageType storageType, object value = null, Guid? guid = null)
		{
			var parameter = LookupParameter(name);
			if (parameter == null)
			{
				Definition definition = guid.HasValue ? new ExternalDefinition(name, guid.Value) : (Definition)new InternalDefinition(name, BuiltInParameter.INVALID);
				parameter = new Parameter(this, definition, storageType);
				ParameterList.Add(parameter);
			}
			parameter.RawValue = value;
			return parameter;
		}

		public ElementId GetTypeId() => typeId;

		internal void SetTypeId(ElementId id) => typeId = id;

		public ElementId ChangeTypeId(ElementId typeId)
		{
			Document?.Record(this, nameof(typeId), this.typeId);
			this.typeId = typeId;
			return this.typeId;
		}

		public bool IsValidType(ElementId typeId) => Document?.GetElement(typeId) is ElementType;

		public GeometryElement get_Geometry(Options options) => Geometry;

		public GeometryObject GetGeometryObjectFromReference(Reference reference) =>
			Geometry?.FirstOrDefault(g => g is Face f && f.Reference == reference || g is Curve c && c.Reference == reference)
			?? Geometry?.OfType<Solid>().SelectMany(s => s.Edges.Cast<Edge>().Cast<GeometryObject>().Concat(s.Faces.Cast<Face>())).FirstOrDefault(g => g is Face f && f.Reference == reference);

		public BoundingBoxXYZ get_BoundingBox(View view)
		{
			if (BoundingBox != null)
				return BoundingBox;
			var points = new List<XYZ>();
			if (Location is LocationPoint point)
				points.Add(point.Point);
			else if (Location is LocationCurve curve)
				points.AddRange(curve.Curve.Tessellate());
			if (points.Count == 0)
				return null;
			return new BoundingBoxXYZ
			{
				Min = new XYZ(points.Min(p => p.X), points.Min(p => p.Y), points.Min(p => p.Z)),
				Max = new XYZ(points.Max(p => p.X), points.Max(p => p.Y), points.Max(p => p.Z))
			};
		}

		public Entity GetEntity(Schema schema) => Entities.TryGetValue(schema.GUID, out var entity) ? entity : new Entity();

		public void SetEntity(Entity entity)
		{
			Document?.Record(this, "entity:" + entity.SchemaGUID, Entities.TryGetValue(entity.SchemaGUID, out var old) ? old : null);
			Entities[entity.SchemaGUID] = entity;
		}

		public bool DeleteEntity(Schema schema)
		{
			if (!Entities.ContainsKey(schema.GUID))
				return false;
			Document?.Record(this, "entity:" + schema.GUID, Entities[schema.GUID]);
			Entities.Remove(schema.GUID);
			return true;
		}

		public IList<Guid> GetEntitySchemaGuids() => Entities.Keys.ToList();

		public IList<ElementId> GetDependentElements(ElementFilter filter) =>
			Document.Elements.Where(e => e.Owner(this) && (filter == null || filter.PassesFilter(e))).Select(e => e.Id).ToList();

		internal virtual bool Owner(Element element) => false;

		public ICollection<ElementId> GetMaterialIds(bool returnPaintMaterials) => new List<ElementId>();

		public void Dispose() { }

		/// <summary>Moves the element's location (and whatever is placed with it).</summary>
		public bool IsHidden(View view) => view.HiddenElements.Contains(Id);

		internal virtual void Translate(XYZ translation)
		{
			if (Location is LocationPoint point)
				point.Point = point.Point + translation;
			else if (Location is LocationCurve curve)
				curve.Curve = curve.Curve.CreateTransformed(Transform.CreateTranslation(translation));
		}

		internal virtual void TransformBy(Transform transform)
		{
			if (Location is LocationPoint point)
			{
				point.Point = transform.OfPoint(point.Point);
				point.Rotation += Math.Atan2(transform.BasisX.Y, transform.BasisX.X);
			}
			else if (Location is LocationCurve curve)
			{
				curve.Curve = curve.Curve.CreateTransformed(transform);
			}
		}
	}

	public class ElementType : Element
	{
		internal ElementType() { }

		public string FamilyName { get; internal set; } = string.Empty;
		public bool CanBeDeleted => true;
		public bool CanBeRenamed => true;

		public ElementType Duplicate(string name)
		{
			var copy = (ElementType)Document.CopyElement(this);
			copy.Name = name;
			return copy;
		}
	}

	/// <summary>An image the document holds.</summary>
	public class ImageType : ElementType
	{
		internal ImageType() { }
	}

	public class Instance : Element
	{
		internal Instance() { }

		public virtual Transform GetTransform() => Transform.Identity;
		public Transform GetTotalTransform() => GetTransform();
	}

	public class WorksetId : IEquatable<WorksetId>
	{
		public WorksetId(int id)
		{
			IntegerValue = id;
		}

		public int IntegerValue { get; }
		public static WorksetId InvalidWorksetId => new WorksetId(-1);
		public bool Equals(WorksetId other) => !(other is null) && IntegerValue == other.IntegerValue;
		public override bool Equals(object obj) => obj is WorksetId other && Equals(other);
		public override int GetHashCode() => IntegerValue;
		public override string ToString() => IntegerValue.ToString();
		public static bool operator ==(WorksetId left, WorksetId right) => left is null ? right is null : left.Equals(right);
		public static bool operator !=(WorksetId left, WorksetId right) => !(left == right);
	}

	public class Workset
	{
		internal Workset(int id, string name, WorksetKind kind)
		{
			Id = new WorksetId(id);
			Name = name;
			Kind = kind;
		}

		public WorksetId Id { get; }
		public string Name { get; internal set; }
		public WorksetKind Kind { get; }
		public bool IsOpen { get; internal set; } = true;
		public bool IsEditable { get; internal set; } = true;
		public bool IsVisibleByDefault { get; internal set; } = true;
		public string Owner { get; internal set; } = string.Empty;
		public Guid UniqueId { get; } = Guid.NewGuid();

		public static Workset Create(Document document, string name)
		{
			var workset = new Workset(document.Worksets.Count + 1, name, WorksetKind.UserWorkset);
			document.Worksets.Add(workset);
			return workset;
		}
	}

	public enum WorksetKind
	{
		UserWorkset = 1,
		FamilyWorkset = 2,
		StandardWorkset = 3,
		OtherWorkset = 4,
		ViewWorkset = 5
	}

	public class FilteredWorksetCollector : IEnumerable<Workset>
	{
		private readonly Document document;
		private WorksetKind? kind;

		public FilteredWorksetCollector(Document document)
		{
			this.document = document;
		}

		public FilteredWorksetCollector OfKind(WorksetKind worksetKind)
		{
			kind = worksetKind;
			return this;
		}

		public IList<Workset> ToWorksets() => this.ToList();
		public IEnumerator<Workset> GetEnumerator() => document.Worksets.Where(w => kind == null || w.Kind == kind).GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	public class WorksetTable
	{
		private readonly Document document;

		internal WorksetTable(Document document)
		{
			this.document = document;
		}

		public Workset GetWorkset(WorksetId id) => document.Worksets.FirstOrDefault(w => w.Id == id);
		public Workset GetWorkset(Guid guid) => document.Worksets.FirstOrDefault(w => w.UniqueId == guid);
		public WorksetId GetActiveWorksetId() => document.ActiveWorksetId;
		public void SetActiveWorksetId(WorksetId id) => document.ActiveWorksetId = id;
		public static bool IsWorksetNameUnique(Document document, string name) => document.Worksets.All(w => w.Name != name);
	}

	public enum CategoryType
	{
		Invalid = 0,
		Model = 1,
		Annotation = 2,
		Internal = 3,
		AnalyticalModel = 4
	}

	public class Category
	{
		internal Category(ElementId id, string name, CategoryType categoryType = CategoryType.Model)
		{
			Id = id;
			Name = name;
			CategoryType = categoryType;
		}

		public ElementId Id { get; }
		public string Name { get; internal set; }
		public CategoryType CategoryType { get; }
		public Category Parent { get; internal set; }
		public CategoryNameMap SubCategories { get; } = new CategoryNameMap();
		public bool AllowsBoundParameters => CategoryType == CategoryType.Model;
		public bool CanAddSubcategory => Parent == null;
		public bool HasMaterialQuantities => CategoryType == CategoryType.Model;
		public bool IsCuttable => false;
		public Color LineColor { get; set; } = new Color(0, 0, 0);
		public Material Material { get; set; }
		public bool IsTagCategory => CategoryType == CategoryType.Annotation && Name.EndsWith("Tags", StringComparison.Ordinal);
		public BuiltInCategory BuiltInCategory => Enum.IsDefined(typeof(BuiltInCategory), Id.IntegerValue) ? (BuiltInCategory)Id.IntegerValue : BuiltInCategory.INVALID;

		public static Category GetCategory(Document document, BuiltInCategory categoryId) => document.Settings.Categories.get_Item(categoryId);

		public static Category GetCategory(Document document, ElementId categoryId) =>
			document.Settings.Categories.Cast<Category>().FirstOrDefault(c => c.Id == categoryId);

		public GraphicsStyle GetGraphicsStyle(GraphicsStyleType graphicsStyleType) => null;

		public ElementId GetLinePatternId(GraphicsStyleType graphicsStyleType) => ElementId.InvalidElementId;

		public int? GetLineWeight(GraphicsStyleType graphicsStyleType) => null;

		public bool get_Visible(View view) => view == null || !view.HiddenCategories.Contains(Id);

		public void set_Visible(View view, bool visible)
		{
			if (visible)
				view.HiddenCategories.Remove(Id);
			else
				view.HiddenCategories.Add(Id);
		}
	}

	public enum GraphicsStyleType
	{
		Projection = 1,
		Cut = 2
	}

	public class CategoryNameMap : IEnumerable
	{
		internal readonly Dictionary<string, Category> Items = new Dictionary<string, Category>();
		public int Size => Items.Count;
		public bool IsEmpty => Items.Count == 0;
		public bool Contains(string key) => Items.ContainsKey(key);
		public Category get_Item(string key) => Items.TryGetValue(key, out var category) ? category : null;
		public void Insert(string key, Category item) => Items[key] = item;
		public IEnumerator GetEnumerator() => Items.Values.GetEnumerator();
	}

	public class Categories : IEnumerable
	{
		private readonly Document document;
		private readonly Dictionary<int, Category> items = new Dictionary<int, Category>();

		internal Categories(Document document)
		{
			this.document = document;
		}

		public int Size => items.Count;
		public bool IsEmpty => items.Count == 0;

		public Category get_Item(BuiltInCategory categoryId)
		{
			if (categoryId == BuiltInCategory.INVALID)
				return null;
			if (!items.TryGetValue((int)categoryId, out var category))
			{
				var name = categoryId.ToString();
				category = new Category(new ElementId(categoryId), name.StartsWith("OST_", StringComparison.Ordinal) ? name.Substring(4) : name);
				items.Add((int)categoryId, category);
			}
			return category;
		}

		public Category get_Item(string name)
		{
			foreach (BuiltInCategory value in Enum.GetValues(typeof(BuiltInCategory)))
				get_Item(value);
			return items.Values.FirstOrDefault(c => c.Name == name);
		}

		public bool Contains(string name) => get_Item(name) != null;

		public Category NewSubcategory(Category parentCategory, string name)
		{
			var id = document.NextId();
			var category = new Category(id, name, parentCategory.CategoryType) { Parent = parentCategory };
			parentCategory.SubCategories.Insert(name, category);
			items.Add(id.IntegerValue, category);
			return category;
		}

		public IEnumerator GetEnumerator()
		{
			foreach (BuiltInCategory value in Enum.GetValues(typeof(BuiltInCategory)))
				get_Item(value);
			return items.Values.Where(c => c.Parent == null).GetEnumerator();
		}
	}

	public class CategorySet : IEnumerable
	{
		private readonly List<Category> items = new List<Category>();
		public int Size => items.Count;
		public bool IsEmpty => items.Count == 0;
		public bool Insert(Category item)
		{
			if (Contains(item))
				return false;
			items.Add(item);
			return true;
		}

		public bool Contains(Category item) => items.Any(c => c.Id == item.Id);
		public int Erase(Category item) => items.RemoveAll(c => c.Id == item.Id);
		public void Clear() => items.Clear();
		public IEnumerator GetEnumerator() => items.GetEnumerator();
		public CategorySetIterator ForwardIterator() => new CategorySetIterator(items);
	}

	public class CategorySetIterator : IEnumerator
	{
		private readonly List<Category> items;
		private int index = -1;

		internal CategorySetIterator(List<Category> items)
		{
			this.items = items;
		}

		public object Current => items[index];
		public bool MoveNext() => ++index < items.Count;
		public void Reset() => index = -1;
	}

	public class Color
	{
		public Color(byte red, byte green, byte blue)
		{
			Red = red;
			Green = green;
			Blue = blue;
		}

		public byte Red { get; set; }
		public byte Green { get; set; }
		public byte Blue { get; set; }
		public bool IsValid => true;
		public static Color InvalidColorValue => new Color(0, 0, 0);
	}

	public class Material : Element
	{
		internal Material() { }

		public Color Color { get; set; } = new Color(127, 127, 127);
		public int Transparency { get; set; }
		public string MaterialClass { get; set; } = string.Empty;
		public string MaterialCategory { get; set; } = string.Empty;

		public static ElementId Create(Document document, string name) => document.AddElement(new Material { Name = name }).Id;
	}

	public class GraphicsStyle : Element
	{
		internal GraphicsStyle() { }

		public Category GraphicsStyleCategory { get; internal set; }
		public GraphicsStyleType GraphicsStyleType { get; internal set; }
	}

	public class FillPatternElement : Element
	{
		internal FillPatternElement() { }

		public static FillPatternElement GetFillPatternElementByName(Document document, FillPatternTarget target, string name) =>
			new FilteredElementCollector(document).OfClass(typeof(FillPatternElement)).Cast<FillPatternElement>().FirstOrDefault(e => e.Name == name);

		public FillPattern GetFillPattern() => new FillPattern { Name = Name };
	}

	public class FillPattern
	{
		public string Name { get; set; }
		public bool IsSolidFill => Name == "<Solid fill>";
		public FillPatternTarget Target { get; set; }
	}

	public enum FillPatternTarget
	{
		Drafting = 0,
		Model = 1
	}

	public class OverrideGraphicSettings
	{
		public OverrideGraphicSettings() { }

		public OverrideGraphicSettings(OverrideGraphicSettings other)
		{
			ProjectionLineColor = other.ProjectionLineColor;
			SurfaceForegroundPatternColor = other.SurfaceForegroundPatternColor;
			SurfaceForegroundPatternId = other.SurfaceForegroundPatternId;
			CutLineColor = other.CutLineColor;
			Halftone = other.Halftone;
			Transparency = other.Transparency;
		}

		public Color ProjectionLineColor { get; private set; } = Color.InvalidColorValue;
		public Color SurfaceForegroundPatternColor { get; private set; } = Color.InvalidColorValue;
		public ElementId SurfaceForegroundPatternId { get; private set; } = ElementId.InvalidElementId;
		public Color CutLineColor { get; private set; } = Color.InvalidColorValue;
		public bool Halftone { get; private set; }
		public int Transparency { get; private set; }

		public OverrideGraphicSettings SetProjectionLineColor(Color color)
		{
			ProjectionLineColor = color;
			return this;
		}

		public OverrideGraphicSettings SetSurfaceForegroundPatternColor(Color color)
		{
			SurfaceForegroundPatternColor = color;
			return this;
		}

		public OverrideGraphicSettings SetSurfaceForegroundPatternId(ElementId id)
		{
			SurfaceForegroundPatternId = id;
			return this;
		}

		public OverrideGraphicSettings SetCutLineColor(Color color)
		{
			CutLineColor = color;
			return this;
		}

		public Color SurfaceBackgroundPatternColor { get; private set; } = Color.InvalidColorValue;
		public ElementId SurfaceBackgroundPatternId { get; private set; } = ElementId.InvalidElementId;
		public Color CutForegroundPatternColor { get; private set; } = Color.InvalidColorValue;
		public ElementId CutForegroundPatternId { get; private set; } = ElementId.InvalidElementId;
		public Color CutBackgroundPatternColor { get; private set; } = Color.InvalidColorValue;
		public ElementId CutBackgroundPatternId { get; private set; } = ElementId.InvalidElementId;
		public bool IsSurfaceForegroundPatternVisible { get; private set; } = true;
		public bool IsSurfaceBackgroundPatternVisible { get; private set; } = true;
		public bool IsCutForegroundPatternVisible { get; private set; } = true;
		public bool IsCutBackgroundPatternVisible { get; private set; } = true;

		public OverrideGraphicSettings SetSurfaceBackgroundPatternColor(Color color)
		{
			SurfaceBackgroundPatternColor = color;
			return this;
		}

		public OverrideGraphicSettings SetSurfaceBackgroundPatternId(ElementId id)
		{
			SurfaceBackgroundPatternId = id;
			return this;
		}

		public OverrideGraphicSettings SetCutForegroundPatternColor(Color color)
		{
			CutForegroundPatternColor = color;
			return this;
		}

		public OverrideGraphicSettings SetCutForegroundPatternId(ElementId id)
		{
			CutForegroundPatternId = id;
			return this;
		}

		public OverrideGraphicSettings SetCutBackgroundPatternColor(Color color)
		{
			CutBackgroundPatternColor = color;
			return this;
		}

		public OverrideGraphicSettings SetCutBackgroundPatternId(ElementId id)
		{
			CutBackgroundPatternId = id;
			return this;
		}

		public OverrideGraphicSettings SetSurfaceForegroundPatternVisible(bool visible)
		{
			IsSurfaceForegroundPatternVisible = visible;
			return this;
		}

		public OverrideGraphicSettings SetSurfaceBackgroundPatternVisible(bool visible)
		{
			IsSurfaceBackgroundPatternVisible = visible;
			return this;
		}

		public OverrideGraphicSettings SetCutForegroundPatternVisible(bool visible)
		{
			IsCutForegroundPatternVisible = visible;
			return this;
		}

		public OverrideGraphicSettings SetCutBackgroundPatternVisible(bool visible)
		{
			IsCutBackgroundPatternVisible = visible;
			return this;
		}

		public OverrideGraphicSettings SetHalftone(bool halftone)
		{
			Halftone = halftone;
			return this;
		}

		public OverrideGraphicSettings SetSurfaceTransparency(int transparency)
		{
			Transparency = transparency;
			return this;
		}
	}

	public abstract class Location
	{
		internal Element Owner;

		public bool Move(XYZ translation)
		{
			Owner?.Translate(translation);
			return true;
		}

		public bool Rotate(Line axis, double angle)
		{
			Owner?.TransformBy(Transform.CreateRotationAtPoint(axis.Direction, angle, axis.Origin));
			return true;
		}
	}

	public class LocationPoint : Location
	{
		public XYZ Point { get; set; } = XYZ.Zero;
		public double Rotation { get; internal set; }
	}

	public class LocationCurve : Location
	{
		public Curve Curve { get; set; }
		public ElementArray get_ElementsAtJoin(int end) => new ElementArray();
	}

	public enum ElementReferenceType
	{
		REFERENCE_TYPE_NONE = 0,
		REFERENCE_TYPE_LINEAR = 1,
		REFERENCE_TYPE_SURFACE = 2,
		REFERENCE_TYPE_FOREIGN = 3,
		REFERENCE_TYPE_INSTANCE = 4,
		REFERENCE_TYPE_CUT_EDGE = 5,
		REFERENCE_TYPE_MESH = 6
	}

	public class Reference
	{
		public Reference(Element element)
		{
			if (element != null)
			{
				ElementId = element.Id;
				UniqueId = element.UniqueId;
			}
		}

		public ElementId ElementId { get; internal set; } = ElementId.InvalidElementId;
		public ElementId LinkedElementId { get; internal set; } = ElementId.InvalidElementId;
		public XYZ GlobalPoint { get; internal set; }
		public UV UVPoint { get; internal set; }
		public string UniqueId { get; internal set; } = string.Empty;
		public ElementReferenceType ElementReferenceType { get; internal set; }

		public Reference CreateLinkReference(RevitLinkInstance linkInstance) =>
			new Reference(linkInstance) { LinkedElementId = ElementId, GlobalPoint = GlobalPoint, ElementReferenceType = ElementReferenceType.REFERENCE_TYPE_LINEAR };

		public string ConvertToStableRepresentation(Document document) => UniqueId;

		public static Reference ParseFromStableRepresentation(Document document, string representation) =>
			new Reference(document.GetElement(representation));
	}

	public class ReferenceWithContext
	{
		internal ReferenceWithContext(Reference reference, double proximity)
		{
			this.reference = reference;
			Proximity = proximity;
		}

		private readonly Reference reference;
		public double Proximity { get; }
		public Reference GetReference() => reference;
		public Transform GetInstanceTransform() => Transform.Identity;
	}

	public class ElementSet : IEnumerable
	{
		private readonly List<Element> items = new List<Element>();
		public int Size => items.Count;
		public bool IsEmpty => items.Count == 0;

		public bool Insert(Element element)
		{
			if (Contains(element))
				return false;
			items.Add(element);
			return true;
		}

		public bool Contains(Element element) => items.Any(e => e.Id == element.Id);
		public int Erase(Element element) => items.RemoveAll(e => e.Id == element.Id);
		public void Clear() => items.Clear();
		public IEnumerator GetEnumerator() => items.GetEnumerator();
		public ElementSetIterator ForwardIterator() => new ElementSetIterator(items);
	}

	public class ElementSetIterator : IEnumerator
	{
		private readonly List<Element> items;
		private int index = -1;

		internal ElementSetIterator(List<Element> items)
		{
			this.items = items;
		}

		public object Current => items[index];
		public bool MoveNext() => ++index < items.Count;
		public void Reset() => index = -1;
	}

	public class ElementArray : IEnumerable
	{
		private readonly List<Element> items = new List<Element>();
		public int Size => items.Count;
		public bool IsEmpty => items.Count == 0;
		public Element get_Item(int index) => items[index];
		public void Append(Element element) => items.Add(element);
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public class Level : Element
	{
		internal Level() { }

		public double Elevation { get; set; }
		public double ProjectElevation => Elevation;

		public static Level Create(Document document, double elevation) => document.AddElement(new Level { Elevation = elevation, Category = document.Settings.Categories.get_Item(BuiltInCategory.OST_Levels) });
	}

	public class Grid : Element
	{
		internal Grid() { }

		public Curve Curve { get; internal set; }
		public bool IsCurved => Curve is Arc;

		public static Grid Create(Document document, Line line) =>
			document.AddElement(new Grid { Curve = line, Category = document.Settings.Categories.get_Item(BuiltInCategory.OST_Grids) });
	}

	public class ReferencePlane : Element
	{
		internal ReferencePlane() { }

		public XYZ BubbleEnd { get; internal set; }
		public XYZ FreeEnd { get; internal set; }
		public XYZ Normal { get; internal set; }
		public XYZ Direction => (FreeEnd - BubbleEnd).Normalize();
		public Plane GetPlane() => Plane.CreateByNormalAndOrigin(Normal, BubbleEnd);
		public Reference GetReference() => new Reference(this);
	}

	public class SketchPlane : Element
	{
		internal SketchPlane() { }

		private Plane plane;
		public Plane GetPlane() => plane;

		public static SketchPlane Create(Document document, Plane plane) => document.AddElement(new SketchPlane { plane = plane });

		/// <summary>A sketch plane on the plane of a referenced reference plane, sketch plane or level.</summary>
		public static SketchPlane Create(Document document, Reference planarReference)
		{
			switch (document.GetElement(planarReference))
			{
				case ReferencePlane referencePlane:
					return Create(document, referencePlane.GetPlane());
				case SketchPlane sketchPlane:
					return Create(document, sketchPlane.GetPlane());
				case Level level:
					return Create(document, level.Id);
				default:
					throw new ArgumentException("The reference is not to a plane.", nameof(planarReference));
			}
		}

		public static SketchPlane Create(Document document, ElementId levelId)
		{
			var level = document.GetElement(levelId) as Level;
			return Create(document, Plane.CreateByNormalAndOrigin(XYZ.BasisZ, new XYZ(0, 0, level?.Elevation ?? 0)));
		}
	}

	public class CurveElement : Element
	{
		internal CurveElement() { }

		public Curve GeometryCurve => (Location as LocationCurve)?.Curve;
		public SketchPlane SketchPlane { get; internal set; }
		public GraphicsStyle LineStyle { get; set; }
	}

	public class DetailCurve : CurveElement
	{
		internal DetailCurve() { }
	}

	public class DetailLine : DetailCurve
	{
		internal DetailLine() { }
	}

	public class ModelCurve : CurveElement
	{
		internal ModelCurve() { }
	}

	public class ModelLine : ModelCurve
	{
		internal ModelLine() { }
	}

	public class ModelText : Element
	{
		internal ModelText() { }

		public string Text { get; set; } = string.Empty;
		public double Depth { get; set; }
	}

	public class Dimension : Element
	{
		internal Dimension() { }

		public double? Value { get; internal set; }
		public string ValueString => Value?.ToString() ?? string.Empty;
		public DimensionType DimensionType => Document.GetElement(GetTypeId()) as DimensionType;
	}

	public class DimensionType : ElementType
	{
		internal DimensionType() { }

		public DimensionStyleType StyleType { get; internal set; }
	}

	public enum DimensionStyleType
	{
	}

	public class Group : Element
	{
		internal Group() { }

		internal readonly List<ElementId> Members = new List<ElementId>();
		public IList<ElementId> GetMemberIds() => Members.ToList();
		public GroupType GroupType => Document.GetElement(GetTypeId()) as GroupType;
	}

	public class GroupType : ElementType
	{
		internal GroupType() { }
	}

	public class Phase : Element
	{
		internal Phase() { }
	}

	public class HostObject : Element
	{
		internal HostObject() { }

		public IList<ElementId> FindInserts(bool addRectOpenings, bool includeShadows, bool includeEmbeddedWalls, bool includeSharedEmbeddedInserts) =>
			Document.Elements.OfType<FamilyInstance>().Where(f => f.Host?.Id == Id).Select(f => f.Id).ToList();
	}

	public class Wall : HostObject
	{
		internal Wall() { }

		public double Width { get; internal set; }
		public bool Flipped { get; internal set; }
		public XYZ Orientation { get; internal set; } = XYZ.BasisY;
	}

	/// <summary>A set of documents.</summary>
	public class DocumentSet : IEnumerable
	{
		private readonly List<Document> items = new List<Document>();

		internal DocumentSet(IEnumerable<Document> documents)
		{
			items.AddRange(documents);
		}

		public int Size => items.Count;
		public bool IsEmpty => items.Count == 0;
		public bool Contains(Document document) => items.Contains(document);
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public class WallType : ElementType
	{
		internal WallType() { }

		public double Width { get; internal set; }
	}

	public class Floor : HostObject
	{
		internal Floor() { }
	}

	public class Ceiling : HostObject
	{
		internal Ceiling() { }
	}

	public class Opening : Element
	{
		internal Opening() { }

		public Element Host { get; internal set; }
	}

	public class SpatialElement : Element
	{
		internal SpatialElement() { }

		public string Number { get; set; } = string.Empty;
		public double Area { get; internal set; }
		public Level Level => Document.GetElement(LevelId) as Level;
	}

	public class DirectShape : Element
	{
		internal DirectShape() { }

		public string ApplicationId { get; set; } = string.Empty;
		public string ApplicationDataId { get; set; } = string.Empty;

		public static DirectShape CreateElement(Document document, ElementId categoryId) =>
			document.AddElement(new DirectShape { Category = Category.GetCategory(document, categoryId) });

		public void SetShape(IList<GeometryObject> shape) => Geometry = new GeometryElement(shape);

		public void AppendShape(IList<GeometryObject> shape) => Geometry = new GeometryElement((Geometry ?? new GeometryElement()).Concat(shape));

		public void SetName(string name) => Name = name;

		public static bool IsValidCategoryId(ElementId categoryId, Document document) => categoryId != ElementId.InvalidElementId;
	}

	public class AssemblyInstance : Element
	{
		internal AssemblyInstance() { }

		internal readonly List<ElementId> Members = new List<ElementId>();
		public ElementId NamingCategoryId { get; set; } = ElementId.InvalidElementId;
		public string AssemblyTypeName { get => Name; set => Name = value; }
		public ICollection<ElementId> GetMemberIds() => Members.ToList();

		public void AddMemberIds(ICollection<ElementId> memberIds)
		{
			foreach (var id in memberIds.Where(i => !Members.Contains(i)))
			{
				Members.Add(id);
				if (Document.GetElement(id) is Element member)
					member.AssemblyInstanceId = Id;
			}
		}

		public void RemoveMemberIds(ICollection<ElementId> memberIds)
		{
			foreach (var id in memberIds)
			{
				Members.Remove(id);
				if (Document.GetElement(id) is Element member)
					member.AssemblyInstanceId = ElementId.InvalidElementId;
			}
		}

		public Transform GetTransform() => Transform.CreateTranslation((Location as LocationPoint)?.Point ?? XYZ.Zero);

		public static AssemblyInstance Create(Document document, ICollection<ElementId> assemblyMemberIds, ElementId namingCategoryId)
		{
			var assembly = document.AddElement(new AssemblyInstance
			{
				NamingCategoryId = namingCategoryId,
				Category = document.Settings.Categories.get_Item(BuiltInCategory.OST_Assemblies),
				Location = new LocationPoint()
			});
			assembly.Location.Owner = assembly;
			assembly.AddMemberIds(assemblyMemberIds);
			return assembly;
		}

		internal override bool Owner(Element element) => element.AssemblyInstanceId == Id;
	}

	public enum AssemblyDetailViewOrientation
	{
	}

	public class RevitLinkInstance : Instance
	{
		internal RevitLinkInstance() { }

		internal Document LinkDocument;
		internal Transform LinkTransform = Transform.Identity;
		public Document GetLinkDocument() => LinkDocument;
		public override Transform GetTransform() => LinkTransform;
	}

	public class RevitLinkType : ElementType
	{
		internal RevitLinkType() { }
	}

	public class Part : Element
	{
		internal Part() { }
	}

	public enum PartType
	{
		Undefined = 0,
		Normal = 1,
		Elbow = 5,
		Tee = 6,
		Cross = 8,
		Transition = 7,
		Union = 11,
		Cap = 9
	}

	public static class ElementTransformUtils
	{
		public static void MoveElement(Document document, ElementId elementToMove, XYZ translation) =>
			document.GetElement(elementToMove)?.Translate(translation);

		public static void MoveElements(Document document, ICollection<ElementId> elementsToMove, XYZ translation)
		{
			foreach (var id in elementsToMove)
				MoveElement(document, id, translation);
		}

		public static void RotateElement(Document document, ElementId elementToRotate, Line axis, double angle) =>
			document.GetElement(elementToRotate)?.TransformBy(Transform.CreateRotationAtPoint(axis.Direction, angle, axis.Origin));

		public static void RotateElements(Document document, ICollection<ElementId> elementsToRotate, Line axis, double angle)
		{
			foreach (var id in elementsToRotate)
				RotateElement(document, id, axis, angle);
		}

		public static ICollection<ElementId> CopyElement(Document document, ElementId elementToCopy, XYZ translation)
		{
			var copy = document.CopyElement(document.GetElement(elementToCopy));
			copy.Translate(translation);
			return new List<ElementId> { copy.Id };
		}

		public static ICollection<ElementId> CopyElements(Document document, ICollection<ElementId> elementsToCopy, XYZ translation) =>
			elementsToCopy.SelectMany(id => CopyElement(document, id, translation)).ToList();

		public static ICollection<ElementId> CopyElements(Document sourceDocument, ICollection<ElementId> elementsToCopy, Document destinationDocument, Transform transform, CopyPasteOptions options)
		{
			var result = new List<ElementId>();
			foreach (var id in elementsToCopy)
			{
				var copy = destinationDocument.CopyElement(sourceDocument.GetElement(id));
				if (transform != null)
					copy.TransformBy(transform);
				result.Add(copy.Id);
			}
			return result;
		}

		/// <summary>Copies view-specific elements from one view into another.</summary>
		public static ICollection<ElementId> CopyElements(View sourceView, ICollection<ElementId> elementsToCopy, View destinationView, Transform additionalTransform, CopyPasteOptions options)
		{
			var result = new List<ElementId>();
			foreach (var id in elementsToCopy)
			{
				var copy = destinationView.Document.CopyElement(sourceView.Document.GetElement(id));
				copy.OwnerViewId = destinationView.Id;
				if (additionalTransform != null)
					copy.TransformBy(additionalTransform);
				result.Add(copy.Id);
			}
			return result;
		}

		public static void MirrorElement(Document document, ElementId elementToMirror, Plane plane) =>
			document.GetElement(elementToMirror)?.TransformBy(Transform.CreateReflection(plane));

		/// <summary>Mirrors the elements, or copies of them when <paramref name="mirrorCopies"/> is set; returns the copies' ids.</summary>
		public static IList<ElementId> MirrorElements(Document document, ICollection<ElementId> elementsToMirror, Plane plane, bool mirrorCopies)
		{
			var result = new List<ElementId>();
			foreach (var id in elementsToMirror)
			{
				var element = document.GetElement(id);
				if (element == null)
					continue;
				if (mirrorCopies)
				{
					element = document.CopyElement(element);
					result.Add(element.Id);
				}
				element.TransformBy(Transform.CreateReflection(plane));
			}
			return result;
		}
	}

	public class CopyPasteOptions
	{
		public void SetDuplicateTypeNamesHandler(IDuplicateTypeNamesHandler handler) { }
	}

	public interface IDuplicateTypeNamesHandler
	{
		DuplicateTypeAction OnDuplicateTypeNamesFound(DuplicateTypeNamesHandlerArgs args);
	}

	public class DuplicateTypeNamesHandlerArgs
	{
	}

	public enum DuplicateTypeAction
	{
		Abort = 0,
		UseDestinationTypes = 1
	}
}
