// Stand-in for Revit's API: only the members this add-in calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
	public enum ViewType
	{
		Undefined = 0,
		FloorPlan = 1,
		CeilingPlan = 2,
		Elevation = 3,
		ThreeD = 4,
		Schedule = 5,
		DrawingSheet = 6,
		Report = 8,
		DraftingView = 10,
		Legend = 11,
		EngineeringPlan = 115,
		AreaPlan = 116,
		Section = 117,
		Detail = 118,
		Internal = 119,
		ProjectBrowser = 7,
		SystemBrowser = 12
	}

	public enum ViewFamily
	{
		Invalid = 101,
		ThreeDimensional = 102,
		Walkthrough = 103,
		ImageView = 104,
		Schedule = 105,
		CostReport = 106,
		SheetCollection = 107,
		Sheet = 108,
		Legend = 109,
		FloorPlan = 110,
		CeilingPlan = 111,
		AreaPlan = 112,
		StructuralPlan = 113,
		Section = 114,
		Detail = 115,
		Elevation = 116,
		Drafting = 117
	}

	public enum TemporaryViewMode
	{
		RevealHiddenElements = 1,
		TemporaryHideIsolate = 2,
		WorksharingDisplay = 3,
		RevealConstraints = 4,
		AnalyticalModel = 5
	}

	public class View : Element
	{
		internal readonly HashSet<ElementId> HiddenCategories = new HashSet<ElementId>();
		internal readonly HashSet<ElementId> HiddenElements = new HashSet<ElementId>();
		internal readonly Dictionary<ElementId, OverrideGraphicSettings> Overrides = new Dictionary<ElementId, OverrideGraphicSettings>();
		private readonly HashSet<ElementId> temporaryHidden = new HashSet<ElementId>();
		private bool temporaryMode;

		internal View() { }

		public ViewType ViewType { get; internal set; }
		public bool IsTemplate { get; internal set; }
		public bool CanBePrinted => !IsTemplate && ViewType != ViewType.ProjectBrowser && ViewType != ViewType.SystemBrowser;
		/// <summary>Whether the view shows its work plane.</summary>
		internal bool WorkPlaneShown;
		public void ShowActiveWorkPlane() => WorkPlaneShown = true;
		public int Scale { get; set; } = 100;
		public ViewDetailLevel DetailLevel { get; set; } = ViewDetailLevel.Coarse;
		public XYZ Origin { get; internal set; } = XYZ.Zero;
		public XYZ ViewDirection { get; internal set; } = XYZ.BasisZ.Negate();
		public XYZ RightDirection { get; internal set; } = XYZ.BasisX;
		public XYZ UpDirection { get; internal set; } = XYZ.BasisY;
		public ElementId ViewTemplateId { get; set; } = ElementId.InvalidElementId;
		public Level GenLevel => Document?.GetElement(LevelId) as Level;
		public SketchPlane SketchPlane { get; set; }
		public bool CropBoxActive { get; set; }
		public BoundingBoxXYZ CropBox { get; set; } = new BoundingBoxXYZ();
		public string Title => Name;

		public bool IsInTemporaryViewMode(TemporaryViewMode mode) => mode == TemporaryViewMode.TemporaryHideIsolate && temporaryMode;

		public void DisableTemporaryViewMode(TemporaryViewMode mode)
		{
			if (mode != TemporaryViewMode.TemporaryHideIsolate)
				return;
			temporaryMode = false;
			temporaryHidden.Clear();
		}

		public void IsolateElementsTemporary(ICollection<ElementId> elementIds)
		{
			temporaryMode = true;
			temporaryHidden.Clear();
			foreach (var element in Document.Elements.Where(e => !(e is ElementType) && !elementIds.Contains(e.Id)))
				temporaryHidden.Add(element.Id);
		}

		public void HideElementsTemporary(ICollection<ElementId> elementIds)
		{
			temporaryMode = true;
			foreach (var id in elementIds)
				temporaryHidden.Add(id);
		}

		public void HideElements(ICollection<ElementId> elementIds)
		{
			foreach (var id in elementIds)
				HiddenElements.Add(id);
		}

		public void UnhideElements(ICollection<ElementId> elementIds)
		{
			foreach (var id in elementIds)
				HiddenElements.Remove(id);
		}

		public bool IsElementVisibleInTemporaryViewMode(TemporaryViewMode mode, ElementId elementId) => !temporaryHidden.Contains(elementId);

		public OverrideGraphicSettings GetElementOverrides(ElementId elementId) =>
			Overrides.TryGetValue(elementId, out var settings) ? settings : new OverrideGraphicSettings();

		public void SetElementOverrides(ElementId elementId, OverrideGraphicSettings overrideGraphicSettings) => Overrides[elementId] = overrideGraphicSettings;

		public bool GetCategoryHidden(ElementId categoryId) => HiddenCategories.Contains(categoryId);

		public void SetCategoryHidden(ElementId categoryId, bool hide)
		{
			if (hide)
				HiddenCategories.Add(categoryId);
			else
				HiddenCategories.Remove(categoryId);
		}

		public bool CanModifyViewSpecificOptions() => ViewTemplateId == ElementId.InvalidElementId;

		public void ApplyViewTemplateParameters(View viewTemplate)
		{
			Scale = viewTemplate.Scale;
			DetailLevel = viewTemplate.DetailLevel;
			HiddenCategories.Clear();
			HiddenCategories.UnionWith(viewTemplate.HiddenCategories);
		}

		public ICollection<ElementId> GetDependentViewIds() => new List<ElementId>();

		public ICollection<ElementId> GetFilters() => new List<ElementId>();

		public ElementId Duplicate(ViewDuplicateOption duplicateOption) => Document.CopyElement(this).Id;
	}

	public enum ViewDuplicateOption
	{
		Duplicate = 0,
		AsDependent = 1,
		WithDetailing = 2
	}

	public class ViewFamilyType : ElementType
	{
		internal ViewFamilyType() { }

		public ViewFamily ViewFamily { get; internal set; }
	}

	public class View3D : View
	{
		internal View3D() { }

		public bool IsPerspective { get; internal set; }
		public bool IsSectionBoxActive { get; set; }
		private BoundingBoxXYZ sectionBox = new BoundingBoxXYZ();
		public BoundingBoxXYZ GetSectionBox() => sectionBox;
		public void SetSectionBox(BoundingBoxXYZ boundingBox) => sectionBox = boundingBox;
		public bool IsLocked { get; private set; }
		public bool CanBeLocked() => !IsPerspective && !IsLocked;

		public void SaveOrientationAndLock()
		{
			if (!CanBeLocked())
				throw new Exceptions.InvalidOperationException("The view cannot be locked.");
			IsLocked = true;
			Document?.Record(() => IsLocked = false);
		}

		public static View3D CreateIsometric(Document document, ElementId viewFamilyTypeId)
		{
			var view = document.AddElement(new View3D { ViewType = ViewType.ThreeD, Name = "{3D}" });
			view.SetTypeId(viewFamilyTypeId);
			return view;
		}
	}

	public class ViewPlan : View
	{
		internal ViewPlan() { }

		public static ViewPlan Create(Document document, ElementId viewFamilyTypeId, ElementId levelId)
		{
			var view = document.AddElement(new ViewPlan { ViewType = ViewType.FloorPlan, LevelId = levelId, Name = (document.GetElement(levelId) as Level)?.Name ?? string.Empty });
			view.SetTypeId(viewFamilyTypeId);
			return view;
		}
	}

	public class ViewSection : View
	{
		internal ViewSection() { }

		public static ViewSection CreateSection(Document document, ElementId viewFamilyTypeId, BoundingBoxXYZ sectionBox)
		{
			var t = sectionBox.Transform;
			var view = document.AddElement(new ViewSection
			{
				ViewType = ViewType.Section,
				CropBox = sectionBox,
				Origin = t.Origin,
				RightDirection = t.BasisX,
				UpDirection = t.BasisY,
				ViewDirection = t.BasisZ
			});
			view.SetTypeId(viewFamilyTypeId);
			return view;
		}
	}

	public class ViewSheet : View
	{
		internal ViewSheet() { }

		public string SheetNumber { get; set; } = string.Empty;
		internal readonly List<ElementId> PlacedViews = new List<ElementId>();
		public ISet<ElementId> GetAllPlacedViews() => new HashSet<ElementId>(PlacedViews);

		public static ViewSheet Create(Document document, ElementId titleBlockTypeId) =>
			document.AddElement(new ViewSheet { ViewType = ViewType.DrawingSheet, Category = document.Settings.Categories.get_Item(BuiltInCategory.OST_Sheets) });
	}

	public class ViewSchedule : View
	{
		internal ViewSchedule()
		{
			Definition = new ScheduleDefinition();
		}

		public ScheduleDefinition Definition { get; }

		public static ViewSchedule CreateSchedule(Document document, ElementId categoryId)
		{
			var schedule = document.AddElement(new ViewSchedule { ViewType = ViewType.Schedule });
			schedule.Definition.CategoryId = categoryId;
			schedule.Definition.Document = document;
			return schedule;
		}
	}

	public class ScheduleSheetInstance : Element
	{
		internal ScheduleSheetInstance() { }

		public ElementId ScheduleId { get; internal set; } = ElementId.InvalidElementId;
		public XYZ Point { get; set; } = XYZ.Zero;

		public static ScheduleSheetInstance Create(Document document, ElementId viewSheetId, ElementId scheduleId, XYZ origin) =>
			document.AddElement(new ScheduleSheetInstance { ScheduleId = scheduleId, Point = origin, OwnerViewId = viewSheetId });
	}

	public enum ScheduleFieldType
	{
		Instance = 0,
		ElementType = 1,
		Count = 2,
		ViewBased = 3,
		Formula = 4,
		Percentage = 5,
		Room = 6,
		FromRoom = 7,
		ToRoom = 8,
		ProjectInfo = 9,
		Material = 10,
		MaterialQuantity = 11,
		RevitLinkInstance = 12,
		RevitLinkType = 13,
		StructuralMaterial = 14,
		Space = 15,
		Analytical = 16
	}

	public enum ScheduleFilterType
	{
	}

	public enum ScheduleSortOrder
	{
		Ascending = 0,
		Descending = 1
	}

	public class ScheduleFieldId : IEquatable<ScheduleFieldId>
	{
		public ScheduleFieldId(int id)
		{
			IntegerValue = id;
		}

		public int IntegerValue { get; }
		public bool Equals(ScheduleFieldId other) => !(other is null) && IntegerValue == other.IntegerValue;
		public override bool Equals(object obj) => obj is ScheduleFieldId other && Equals(other);
		public override int GetHashCode() => IntegerValue;
		public static bool operator ==(ScheduleFieldId left, ScheduleFieldId right) => left is null ? right is null : left.Equals(right);
		public static bool operator !=(ScheduleFieldId left, ScheduleFieldId right) => !(left == right);
	}

	public class SchedulableField
	{
		public SchedulableField() : this(ScheduleFieldType.Instance, ElementId.InvalidElementId) { }

		public SchedulableField(ScheduleFieldType fieldType, ElementId parameterId)
		{
			FieldType = fieldType;
			ParameterId = parameterId;
		}

		public ScheduleFieldType FieldType { get; set; }
		public ElementId ParameterId { get; set; }
		public string GetName(Document document) => ParameterId.ToString();

		public override bool Equals(object obj) => obj is SchedulableField other && other.FieldType == FieldType && other.ParameterId == ParameterId;
		public override int GetHashCode() => ((int)FieldType * 397) ^ (ParameterId?.GetHashCode() ?? 0);
	}

	public enum ScheduleHorizontalAlignment
	{
	}

	public enum ScheduleHeadingOrientation
	{
	}

	public enum ScheduleFieldDisplayType
	{
	}

	public class ScheduleField
	{
		internal ScheduleField(ScheduleDefinition definition, ScheduleFieldId fieldId, SchedulableField schedulable)
		{
			Definition = definition;
			FieldId = fieldId;
			FieldType = schedulable.FieldType;
			ParameterId = schedulable.ParameterId;
		}

		internal ScheduleDefinition Definition { get; }
		public ScheduleFieldId FieldId { get; }
		public ScheduleFieldType FieldType { get; }
		public ElementId ParameterId { get; }
		public string ColumnHeading { get; set; } = string.Empty;
		public ScheduleHorizontalAlignment HorizontalAlignment { get; set; }
		public ScheduleHeadingOrientation HeadingOrientation { get; set; }
		public ScheduleFieldDisplayType DisplayType { get; set; }
		public double GridColumnWidth { get; set; }
		public double SheetColumnWidth { get; set; }
		private FormatOptions formatOptions = new FormatOptions();
		public FormatOptions GetFormatOptions() => formatOptions;
		public void SetFormatOptions(FormatOptions formatOptions) => this.formatOptions = formatOptions;
		public bool IsCalculatedField => FieldType == ScheduleFieldType.Formula || FieldType == ScheduleFieldType.Percentage;
		public bool IsHidden { get; set; }
		public int FieldIndex => Definition.Fields.IndexOf(this);
		public string GetName() => ColumnHeading;
		public SchedulableField GetSchedulableField() => new SchedulableField(FieldType, ParameterId);
		public bool HasSchedulableField => FieldType != ScheduleFieldType.Formula && FieldType != ScheduleFieldType.Percentage;

		/// <summary>Counts, formulas and fields of numeric parameters can be totalled.</summary>
		public bool CanTotal()
		{
			if (FieldType == ScheduleFieldType.Count || FieldType == ScheduleFieldType.Formula)
				return true;
			var parameter = Definition.Document?.Elements.SelectMany(e => e.ParameterList).FirstOrDefault(p => p.Id == ParameterId);
			return parameter != null && (parameter.StorageType == StorageType.Double || parameter.StorageType == StorageType.Integer);
		}
	}

	public class ScheduleFilter
	{
		public ScheduleFilter() { }

		public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType)
		{
			FieldId = fieldId;
			FilterType = filterType;
		}

		public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType, string value) : this(fieldId, filterType)
		{
			Value = value;
		}

		public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType, double value) : this(fieldId, filterType)
		{
			Value = value;
		}

		public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType, int value) : this(fieldId, filterType)
		{
			Value = value;
		}

		public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType, ElementId value) : this(fieldId, filterType)
		{
			Value = value;
		}

		internal object Value;
		public ScheduleFieldId FieldId { get; set; }
		public ScheduleFilterType FilterType { get; set; }
		public bool IsStringValue => Value is string;
		public bool IsDoubleValue => Value is double;
		public bool IsIntegerValue => Value is int;
		public bool IsElementIdValue => Value is ElementId;
		public bool IsNullValue => Value == null;
		public void ClearValue() => Value = null;
		public string GetStringValue() => Value as string;
		public double GetDoubleValue() => Value is double d ? d : 0;
		public int GetIntegerValue() => Value is int i ? i : 0;
		public ElementId GetElementIdValue() => Value as ElementId ?? ElementId.InvalidElementId;
	}

	public class ScheduleSortGroupField
	{
		public ScheduleSortGroupField() { }

		public ScheduleSortGroupField(ScheduleFieldId fieldId)
		{
			FieldId = fieldId;
		}

		public ScheduleSortGroupField(ScheduleFieldId fieldId, ScheduleSortOrder sortOrder) : this(fieldId)
		{
			SortOrder = sortOrder;
		}

		public ScheduleFieldId FieldId { get; set; }
		public ScheduleSortOrder SortOrder { get; set; }
		public bool ShowHeader { get; set; }
		public bool ShowFooter { get; set; }
		public bool ShowFooterTitle { get; set; }
		public bool ShowFooterCount { get; set; }
		public bool ShowBlankLine { get; set; }
	}

	public class ScheduleDefinition
	{
		internal readonly List<ScheduleField> Fields = new List<ScheduleField>();
		private readonly List<ScheduleFilter> filters = new List<ScheduleFilter>();
		private readonly List<ScheduleSortGroupField> sortGroupFields = new List<ScheduleSortGroupField>();
		private int nextFieldId;

		internal Document Document;
		public ElementId CategoryId { get; internal set; } = ElementId.InvalidElementId;
		public bool IsItemized { get; set; } = true;
		public bool ShowHeaders { get; set; } = true;
		public bool ShowGrandTotalTitle { get; set; }
		public bool ShowGrandTotalCount { get; set; }
		public bool ShowTitle { get; set; } = true;
		public bool IncludeLinkedFiles { get; set; }
		public string GrandTotalTitle { get; set; } = string.Empty;
		public bool ShowGrandTotal { get; set; }
		public int GetFieldCount() => Fields.Count;
		public ScheduleField GetField(int index) => Fields[index];
		public ScheduleField GetField(ScheduleFieldId fieldId) => Fields.First(f => f.FieldId == fieldId);
		public IList<ScheduleFieldId> GetFieldOrder() => Fields.Select(f => f.FieldId).ToList();

		public ScheduleField AddField(SchedulableField schedulableField)
		{
			var field = new ScheduleField(this, new ScheduleFieldId(nextFieldId++), schedulableField);
			Fields.Add(field);
			return field;
		}

		public ScheduleField AddField(ScheduleFieldType fieldType, ElementId parameterId) => AddField(new SchedulableField(fieldType, parameterId));

		public ScheduleField InsertField(ScheduleFieldType fieldType, ElementId parameterId, int index)
		{
			var field = new ScheduleField(this, new ScheduleFieldId(nextFieldId++), new SchedulableField(fieldType, parameterId));
			Fields.Insert(index, field);
			return field;
		}

		public void RemoveField(ScheduleFieldId fieldId) => Fields.RemoveAll(f => f.FieldId == fieldId);

		/// <summary>Count and the parameters that the elements of the schedule's category carry.</summary>
		public IList<SchedulableField> GetSchedulableFields()
		{
			var fields = new List<SchedulableField> { new SchedulableField(ScheduleFieldType.Count, ElementId.InvalidElementId) };
			if (Document != null)
				fields.AddRange(Document.Elements
					.Where(e => CategoryId == ElementId.InvalidElementId || e.Category?.Id == CategoryId)
					.SelectMany(e => e.ParameterList.Select(p => p.Id))
					.Distinct()
					.Select(id => new SchedulableField(ScheduleFieldType.Instance, id)));
			return fields;
		}

		public int GetFilterCount() => filters.Count;
		public ScheduleFilter GetFilter(int index) => filters[index];
		public IList<ScheduleFilter> GetFilters() => filters.ToList();
		public void AddFilter(ScheduleFilter filter) => filters.Add(filter);
		public void RemoveFilter(int index) => filters.RemoveAt(index);
		public void SetFilters(IList<ScheduleFilter> newFilters)
		{
			filters.Clear();
			filters.AddRange(newFilters);
		}

		public void ClearFilters() => filters.Clear();
		public int GetSortGroupFieldCount() => sortGroupFields.Count;
		public ScheduleSortGroupField GetSortGroupField(int index) => sortGroupFields[index];
		public IList<ScheduleSortGroupField> GetSortGroupFields() => sortGroupFields.ToList();
		public void AddSortGroupField(ScheduleSortGroupField field) => sortGroupFields.Add(field);
		public void SetSortGroupFields(IList<ScheduleSortGroupField> fields)
		{
			sortGroupFields.Clear();
			sortGroupFields.AddRange(fields);
		}

		public void ClearSortGroupFields() => sortGroupFields.Clear();
	}

	public class ViewSet : IEnumerable
	{
		private readonly List<View> items = new List<View>();
		public int Size => items.Count;
		public bool IsEmpty => items.Count == 0;

		public bool Insert(View item)
		{
			if (items.Contains(item))
				return false;
			items.Add(item);
			return true;
		}

		public bool Contains(View item) => items.Contains(item);
		public IEnumerator GetEnumerator() => items.GetEnumerator();
	}

	public class ViewSheetSet : Element
	{
		internal ViewSheetSet() { }

		public ViewSet Views { get; set; } = new ViewSet();
	}

	public class ViewSheetSetting
	{
		public ViewSheetSet CurrentViewSheetSet { get; set; }
		public ViewSet AvailableViews { get; internal set; } = new ViewSet();

		public bool SaveAs(string newName)
		{
			CurrentViewSheetSet.Name = newName;
			return true;
		}
	}

	public class PrintManager
	{
		private readonly Document document;

		internal PrintManager(Document document)
		{
			this.document = document;
		}

		public ViewSheetSetting ViewSheetSetting { get; } = new ViewSheetSetting();
		public string PrintToFileName { get; set; } = string.Empty;
		public bool PrintToFile { get; set; }
		public bool CombinedFile { get; set; }
		public PrintRange PrintRange { get; set; }
		public void Apply() { }
		public bool SubmitPrint() => true;
		public bool SubmitPrint(View view) => true;
	}

	public abstract class ExportOptions
	{
	}

	public enum ACADVersion { }

	public enum ExportUnit { }

	public enum ExportColorMode { }

	public enum DWFImageQuality { }

	public enum RasterQualityType { }

	public enum ColorDepthType { }

	public enum PropOverrideMode { }

	public enum LineScaling { }

	public enum ACAObjectPreference { }

	public enum TextTreatment { }

	public enum ExportPaperFormat { }

	public enum PageOrientationType
	{
		Portrait = 0,
		Landscape = 1,
		Auto = 2
	}

	public enum IFCVersion { }

	public enum NavisworksParameters { }

	public enum NavisworksCoordinates { }

	public class DXFExportOptions : ExportOptions
	{
	}

	public class DWGExportOptions : ExportOptions
	{
		public ACADVersion FileVersion { get; set; }
		public ExportUnit TargetUnit { get; set; }
		public ExportColorMode Colors { get; set; }
		public PropOverrideMode PropOverrides { get; set; }
		public LineScaling LineScaling { get; set; }
		public ACAObjectPreference ACAPreference { get; set; }
		public TextTreatment TextTreatment { get; set; }
		public bool MergedViews { get; set; }
		public bool SharedCoords { get; set; }
		public bool HideScopeBox { get; set; }
		public bool HideReferencePlane { get; set; }
		public bool HideUnreferenceViewTags { get; set; }
		public bool ExportOfSolids { get; set; }
		public bool PreserveCoincidentLines { get; set; }
		public string LayerMapping { get; set; } = string.Empty;
	}
}
