using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;
using PartCutType = Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// The kind of conduit: its type's name read as a kind; a name that is no kind gives the default.
        /// </summary>
        public static PushValue GetKind(this Autodesk.Revit.DB.Electrical.Conduit conduit) =>
            Enum.TryParse(conduit.Document.GetElement(conduit.GetTypeId())?.Name, out PushValue kind) ? kind : default;

        private static readonly Dictionary<ACADVersion, string> acadVersionNames;
        private static readonly Dictionary<ACAObjectPreference, string> acaObjectPreferenceNames;
        private static readonly Dictionary<AssemblyDetailViewOrientation, string> assemblyDetailViewOrientationNames;
        private static readonly Dictionary<ColorDepthType, string> colorDepthTypeNames;
        private static readonly Dictionary<DWFImageQuality, string> dwfImageQualityNames;
        private static readonly Dictionary<ExportColorMode, string> exportColorModeNames;
        private static readonly Dictionary<ExportPaperFormat, string> exportPaperFormatNames;
        private static readonly Dictionary<ExportUnit, string> exportUnitNames;
        private static readonly Dictionary<IFCVersion, string> ifcVersionNames;
        private static readonly Dictionary<string, string> stringValueNames;
        private static readonly Dictionary<LineScaling, string> lineScalingNames;
        private static readonly Dictionary<NavisworksCoordinates, string> navisworksCoordinatesNames;
        private static readonly Dictionary<NavisworksParameters, string> navisworksParametersNames;
        private static readonly Dictionary<PageOrientationType, string> pageOrientationTypeNames;
        private static readonly Dictionary<PropOverrideMode, string> propOverrideModeNames;
        private static readonly Dictionary<RasterQualityType, string> rasterQualityTypeNames;
        private static readonly Dictionary<SolidGeometry, string> solidGeometryNames;
        private static readonly Dictionary<TextTreatment, string> textTreatmentNames;
        private static readonly Dictionary<ViewType, string> viewTypeNames;
        private static readonly HashSet<ConnectorType> connectorTypes;
        private static readonly BuiltInCategory[] selectableCategories;
        private static readonly Dictionary<BuiltInCategory, string> builtInCategoryNames;
        private static readonly BuiltInCategory[] filteredCategories;
        private static readonly SessionProperty<string> sessionSetting;
        private static readonly Dictionary<PartCutType, string> partCutTypeNames;
        private static readonly Dictionary<FabricationAncillaryType, string> fabricationAncillaryTypeNames;
        private static readonly Dictionary<FabricationAncillaryUsageType, string> fabricationAncillaryUsageTypeNames;
        private static readonly Dictionary<FabricationPartCompareType, string> fabricationPartCompareTypeNames;
        private static readonly Dictionary<ScheduleFilterType, string> scheduleFilterTypeNames;

        private const ParameterScope WhereScopes = ParameterScope.Type | ParameterScope.Instance;
        private const ParameterScope KindScopes = ParameterScope.BuiltIn | ParameterScope.Shared;

        /// <summary>
        /// Looks the parameter up on the instance, then on its type (a type element is its own type).
        /// Instance and Type in the scope choose where to look (neither: both); BuiltIn and Shared
        /// choose which kinds count (neither: every kind).
        /// </summary>
        public static bool TryGetParameter(this Element element, string name, out Parameter parameter, ParameterScope scope = ParameterScope.All)
        {
            parameter = null;
            if (element == null || string.IsNullOrEmpty(name))
            {
                return false;
            }
            bool anyWhere = (scope & WhereScopes) == 0;
            bool isType = element is ElementType;
            if (anyWhere || (scope & ParameterScope.Instance) != 0 || isType && (scope & ParameterScope.Type) != 0)
            {
                parameter = element.GetParameters(name).FirstOrDefault(p => IsOfKind(p, scope));
            }
            if (parameter == null && (anyWhere || (scope & ParameterScope.Type) != 0) && !isType)
            {
                Element type = element.Document?.GetElement(element.GetTypeId());
                parameter = type?.GetParameters(name).FirstOrDefault(p => IsOfKind(p, scope));
            }
            return parameter != null;
        }

        private static bool IsOfKind(Parameter parameter, ParameterScope scope)
        {
            if ((scope & KindScopes) == 0)
            {
                return true;
            }
            bool builtIn = parameter.Definition is InternalDefinition definition && definition.BuiltInParameter != BuiltInParameter.INVALID;
            return (scope & ParameterScope.BuiltIn) != 0 && builtIn || (scope & ParameterScope.Shared) != 0 && parameter.IsShared;
        }

        public static T GetParameterValue<T>(this Element element, string name, T defaultValue = default, ParameterScope scope = ParameterScope.All)
        {
            return TryGetParameter(element, name, out Parameter parameter, scope) ? GetValue(parameter, defaultValue) : defaultValue;
        }

        public static T GetParameterValue<T>(this Element element, BuiltInParameter builtInParameter, T defaultValue = default)
        {
            Parameter parameter = element?.get_Parameter(builtInParameter);
            return parameter != null ? GetValue(parameter, defaultValue) : defaultValue;
        }

        public static T GetParamValue<T>(this Element element, string name, T defaultValue = default, ParameterScope scope = ParameterScope.All) =>
            GetParameterValue(element, name, defaultValue, scope);

        public static T GetValue<T>(this Element element, string name, T defaultValue = default, ParameterScope scope = ParameterScope.All) =>
            GetParameterValue(element, name, defaultValue, scope);

        /// <summary>
        /// Reads the value by the parameter's storage type and converts it to T; a missing value or
        /// one that does not convert gives defaultValue.
        /// </summary>
        public static T GetValue<T>(this Parameter parameter, T defaultValue = default)
        {
            object value = ReadValue(parameter);
            return value == null ? defaultValue : (T)(ConvertTo(value, typeof(T)) ?? defaultValue);
        }

        public static object GetValue(this Parameter parameter) => ReadValue(parameter);

        private static object ReadValue(Parameter parameter)
        {
            if (parameter == null || !parameter.HasValue)
            {
                return null;
            }
            switch (parameter.StorageType)
            {
                case StorageType.Double:
                    return parameter.AsDouble();
                case StorageType.Integer:
                    return parameter.AsInteger();
                case StorageType.String:
                    return parameter.AsString();
                case StorageType.ElementId:
                    return parameter.AsElementId();
                default:
                    return null;
            }
        }

        private static object ConvertTo(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }
            type = Nullable.GetUnderlyingType(type) ?? type;
            try
            {
                if (value is ElementId id)
                {
                    value = id.IntegerValue;
                }
                if (type == typeof(string))
                {
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
                }
                if (type == typeof(ElementId))
                {
                    return new ElementId(Convert.ToInt32(value, CultureInfo.InvariantCulture));
                }
                if (type == typeof(bool) && value is string text && int.TryParse(text, out int number))
                {
                    return number != 0;
                }
                if (type.IsEnum)
                {
                    return Enum.ToObject(type, Convert.ToInt32(value, CultureInfo.InvariantCulture));
                }
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                return null;
            }
        }

        public static string GetParameterValueString(Parameter parameter, bool useDisplayUnits)
        {
            if (parameter == null)
            {
                return null;
            }
            return useDisplayUnits && parameter.StorageType != StorageType.String ? parameter.AsValueString() : GetValue<string>(parameter);
        }

        /// <summary>
        /// Writes the value by the parameter's storage type. With onlyIfChanged, a value that is
        /// already stored is not written again.
        /// </summary>
        public static bool SetValue(this Parameter parameter, object value, bool onlyIfChanged = true)
        {
            if (parameter == null || parameter.IsReadOnly)
            {
                return false;
            }
            if (onlyIfChanged && parameter.HasValue && Equals(ReadValue(parameter), ConvertTo(value, ReadValue(parameter).GetType())))
            {
                return true;
            }
            switch (parameter.StorageType)
            {
                case StorageType.Double:
                    return value is string text ? parameter.SetValueString(text) : parameter.Set(Convert.ToDouble(value, CultureInfo.InvariantCulture));
                case StorageType.Integer:
                    return parameter.Set(Convert.ToInt32(value, CultureInfo.InvariantCulture));
                case StorageType.String:
                    return parameter.Set(Convert.ToString(value, CultureInfo.InvariantCulture));
                case StorageType.ElementId:
                    return parameter.Set(value as ElementId ?? (ElementId)ConvertTo(value, typeof(ElementId)) ?? ElementId.InvalidElementId);
                default:
                    return false;
            }
        }

        public static bool SetParameterValue(this Element element, string name, object value, bool onlyIfChanged = true, ParameterScope scope = ParameterScope.All)
        {
            return TryGetParameter(element, name, out Parameter parameter, scope) && SetValue(parameter, value, onlyIfChanged);
        }

        public static bool SetParamValue(this Element element, string name, object value, bool onlyIfChanged = true, ParameterScope scope = ParameterScope.All) =>
            SetParameterValue(element, name, value, onlyIfChanged, scope);

        public static bool SetParameter(this Element element, string name, object value, bool onlyIfChanged = true, ParameterScope scope = ParameterScope.All) =>
            SetParameterValue(element, name, value, onlyIfChanged, scope);

        public static bool SetValue(this Element element, string name, object value) =>
            SetParameterValue(element, name, value);

        /// <summary>
        /// True when the parameter exists and holds the value (a null value: holds any value); text
        /// is compared with or without case.
        /// </summary>
        public static bool HasParameterValue(this Element element, string name, object value, bool ignoreCase = true, ParameterScope scope = ParameterScope.All)
        {
            if (!TryGetParameter(element, name, out Parameter parameter, scope))
            {
                return false;
            }
            object current = ReadValue(parameter);
            if (value == null || current == null)
            {
                return value == null && parameter.HasValue;
            }
            if (value is string text)
            {
                return string.Equals(GetValue<string>(parameter), text, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal);
            }
            return Equals(ConvertTo(current, value.GetType()), value);
        }

        public static bool ValidateValue(Parameter parameter, object value, out string error)
        {
            error = null;
            Type type = parameter.StorageType == StorageType.Double ? typeof(double)
                : parameter.StorageType == StorageType.Integer ? typeof(int)
                : parameter.StorageType == StorageType.ElementId ? typeof(ElementId) : typeof(string);
            if (value == null || ConvertTo(value, type) != null)
            {
                return true;
            }
            error = new FormatException().Message;
            return false;
        }

        public static string GetParameterName(BuiltInParameter builtInParameter) => LabelUtils.GetLabelFor(builtInParameter);

        public static string GetParameterLabel(BuiltInParameter builtInParameter) => LabelUtils.GetLabelFor(builtInParameter);

        public static string GetBuiltInParameterName(BuiltInParameter builtInParameter) => builtInParameter.ToString();

        public static Parameter GetParameter(this Element element, ElementId parameterId)
        {
            return TryGetBuiltInParameter(parameterId, out BuiltInParameter builtInParameter)
                ? element.get_Parameter(builtInParameter)
                : element.Parameters.Cast<Parameter>().FirstOrDefault(p => p.Id == parameterId);
        }

        public static bool GetBuiltInParameter(ElementId parameterId, out BuiltInParameter builtInParameter) => TryGetBuiltInParameter(parameterId, out builtInParameter);

        public static string GetLabel(BuiltInParameter builtInParameter) => LabelUtils.GetLabelFor(builtInParameter);

        public static ItemGroup GetParameterGroup(this Definition definition) => ItemGroup.FromParameterType(definition.ParameterType);

        public static UnitTypeMap GetDataType(this Definition definition) => UnitTypeMap.FromForgeTypeId(definition.GetDataType());

        /// <summary>
        /// The value as the document's units show it for this specification.
        /// </summary>
        public static string CompareSizeValue(double value, Document document, ForgeTypeId specification, bool forEditing) =>
            UnitFormatUtils.Format(document.GetUnits(), specification, value, forEditing);

        public static string CompareSizeValue(double value, Document document, UnitTypeMap specification, bool forEditing) =>
            CompareSizeValue(value, document, specification.RevitUnit, forEditing);

        public static string CompareSizeValue(string text, Document document, UnitTypeMap specification, bool forEditing) =>
            CompareSizeValue(ParseSizeValue(text, document, specification), document, specification, forEditing);

        /// <summary>
        /// Reads text written in the document's units for this specification; text that does not
        /// read gives 0.
        /// </summary>
        public static double ParseSizeValue(string text, Document document, ForgeTypeId specification)
        {
            UnitFormatUtils.TryParse(document.GetUnits(), specification, text, out double value);
            return value;
        }

        public static double ParseSizeValue(string text, Document document, UnitTypeMap specification) => ParseSizeValue(text, document, specification.RevitUnit);

        public static double ParseLength(string text, Document document, ForgeTypeId specification) => ParseSizeValue(text, document, specification);

        public static double ParseLength(string text, Document document, UnitTypeMap specification) => ParseSizeValue(text, document, specification.RevitUnit);

        public static ItemGroup GetItemGroup(this Definition definition) => GetParameterGroup(definition);

        public static BuiltInParameter ToBuiltInParameter(int value) => (BuiltInParameter)value;

        public static bool TryGetBuiltInParameter(ElementId parameterId, out BuiltInParameter builtInParameter)
        {
            builtInParameter = parameterId != null ? (BuiltInParameter)parameterId.IntegerValue : BuiltInParameter.INVALID;
            return parameterId != null && parameterId.IntegerValue < 0 && Enum.IsDefined(typeof(BuiltInParameter), builtInParameter);
        }

        public static bool TryGetBuiltInParameter(BuiltInParameter value, out BuiltInParameter builtInParameter)
        {
            builtInParameter = value;
            return value != BuiltInParameter.INVALID;
        }

        public static TransactionStatus RunInTransaction(this Document document, string name, Action action)
        {
            using (Transaction transaction = new Transaction(document, name))
            {
                transaction.Start();
                try
                {
                    action();
                }
                catch
                {
                    if (transaction.HasStarted() && !transaction.HasEnded())
                    {
                        transaction.RollBack();
                    }
                    throw;
                }
                return transaction.GetStatus() == TransactionStatus.Started ? transaction.Commit() : transaction.GetStatus();
            }
        }

        public static TransactionStatus InTransaction(this Document document, string name, Action action) => RunInTransaction(document, name, action);

        public static TransactionStatus RunTransaction(this Document document, string name, Action action) => RunInTransaction(document, name, action);

        public static TransactionStatus PerformTransaction(this Document document, string name, Action action) => RunInTransaction(document, name, action);

        /// <summary>
        /// Runs the action in a transaction group that is assimilated into one undo step; a failing
        /// action rolls the group back and gives RolledBack.
        /// </summary>
        public static TransactionStatus TryRunInTransactionGroup(this Document document, string name, Action action)
        {
            using (TransactionGroup group = new TransactionGroup(document, name))
            {
                group.Start();
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.WriteLine(ex);
                    return group.RollBack();
                }
                return group.Assimilate();
            }
        }

        public static void ResetGraphicOverrides(this View view, IEnumerable<Element> elements, Action<Element> resolver = null, bool selectable = false, bool postResolver = false) =>
            ClearGraphicOverrides(view, elements, resolver, selectable, postResolver);

        public static void ClearSelection(this Selection selection) => selection.SetElementIds(new List<ElementId>());

        public static void ResetSelection(this Selection selection) => ClearSelection(selection);

        public static bool IsValid(this Element element) => element != null && element.IsValidObject;

        public static bool IsValid(this ElementId id) => id != null && id != ElementId.InvalidElementId;

        public static bool IsValidElement(this Element element) => IsValid(element);

        public static bool IsValidElement(this ElementId id) => IsValid(id);

        public static bool IsValidElementId(this ElementId id) => IsValid(id);

        public static bool IsValidId(this ElementId id) => IsValid(id);

        public static bool IsSameElement(this Element element, Element other) => element != null && other != null && element.Id == other.Id;

        public static IEnumerable<ElementId> GetIds<T>(this IEnumerable<T> elements) where T : Element => elements.Select(e => e.Id);

        public static IEnumerable<ElementId> GetElementIds<T>(this IEnumerable<T> elements) where T : Element => GetIds(elements);

        public static IEnumerable<ElementId> ToElementIds<T>(this IEnumerable<T> elements) where T : Element => GetIds(elements);

        public static IEnumerable<ElementId> ToElementIds(this IEnumerable<Reference> references) => references.Select(r => r.ElementId);

        public static IEnumerable<Element> GetElements(this IEnumerable<ElementId> ids, Document document) => ids.Select(document.GetElement).Where(e => e != null);

        public static IEnumerable<Element> ToElements(this IEnumerable<ElementId> ids, Document document) => GetElements(ids, document);

        public static string GetName(this Element element) => element?.Name;

        public static string GetName(this Connector connector) => connector?.Description;

        private static int GetConnectorStatus(Connector connector) => DelegateCache.Instance.GetConnectorStatus(connector);

        private static int GetConnectorFlags(Connector connector) => DelegateCache.Instance.GetConnectorFlags(connector);

        public static Curve GetLocationCurve(this Element element, View view = null) => (element?.Location as LocationCurve)?.Curve;

        public static string GetConnectorName(this Connector connector) => GetName(connector);

        public static Connector FindOppositeConnector(this Element element, Connector connector, View view = null)
        {
            TryGetEndConnectors(element, out Connector first, out Connector second, view);
            return first != null && first.Id == connector.Id ? second : first;
        }

        public static Element GetOwner(this Connector connector) => connector?.Owner;

        public static Element GetConnectorOwner(this Connector connector) => connector?.Owner;

        public static Element GetConnectedOwner(this Connector connector) => GetConnectedConnector(connector)?.Owner;

        public static Connector GetConnectedConnector(this Connector connector)
        {
            if (connector == null || !connector.IsConnected)
            {
                return null;
            }
            return connector.AllRefs.Cast<Connector>().FirstOrDefault(c => c.Owner.Id != connector.Owner.Id && c.ConnectorType != ConnectorType.Logical);
        }

        public static Element GetConnectedElement(this Connector connector) => GetConnectedConnector(connector)?.Owner;

        public static bool IsConnected(this Connector connector) => connector != null && connector.IsConnected;

        public static bool IsConnected(this Element element, Element other) => GetConnectedElements(element).Any(e => e.Id == other.Id);

        public static bool IsAttached(this Connector connector) => IsConnected(connector);

        public static bool IsRectangular(this Connector connector) => connector.Shape == ConnectorProfileType.Rectangular;

        public static Connector GetConnectorById(this Element element, int id) => GetConnectors(element).FirstOrDefault(c => c.Id == id);

        /// <summary>
        /// The connector's coordinate system, its origin and its direction (the system's Z axis).
        /// </summary>
        public static (Transform, XYZ, XYZ) GetCoordinateSystem(this Connector connector) =>
            (connector.CoordinateSystem, connector.Origin, connector.CoordinateSystem.BasisZ);

        public static bool ContainsUv(this BoundingBoxUV box, UV point) =>
            point.U >= box.Min.U && point.U <= box.Max.U && point.V >= box.Min.V && point.V <= box.Max.V;

        public static bool IsAtPoint(this Connector connector, XYZ point) => connector.Origin.IsAlmostEqualTo(point);

        public static BuiltInCategory GetBuiltInCategory(this Category category) => category != null ? (BuiltInCategory)category.Id.IntegerValue : BuiltInCategory.INVALID;

        public static BuiltInCategory ToBuiltInCategory(this Category category) => GetBuiltInCategory(category);

        public static BuiltInCategory GetBuiltInCategory(this Element element) => GetBuiltInCategory(element?.Category);

        public static BuiltInCategory GetCategory(this Element element) => GetBuiltInCategory(element);

        public static string GetCategoryName(this BuiltInCategory category) => LabelUtils.GetLabelFor(category);

        public static T FindElementByName<T>(this Document document, string name, Func<T, bool> predicate = null, bool ignoreCase = false) where T : Element =>
            new FilteredElementCollector(document).OfClass(typeof(T)).Cast<T>()
                .FirstOrDefault(e => string.Equals(e.Name, name, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal) && (predicate == null || predicate(e)));

        public static string GetElementCategory(this Element element) => element?.Category?.Name;

        public static CategoryType GetCategoryKind(this Element element) => element.Category?.CategoryType ?? CategoryType.Invalid;

        /// <summary>
        /// Each material's id by its name; where names repeat, the first material keeps the name.
        /// </summary>
        public static Dictionary<string, ElementId> GetMaterialIdsByName(this Document document) =>
            new FilteredElementCollector(document).OfClass(typeof(Material)).GroupBy(e => e.Name).ToDictionary(g => g.Key, g => g.First().Id);

        public static string GetFamilyName(this Element element) => (element as FamilyInstance)?.Symbol.FamilyName ?? (element as ElementType)?.FamilyName;

        public static string GetTypeName(this Element element) => element is ElementType ? element.Name : element?.Document?.GetElement(element.GetTypeId())?.Name;

        public static bool AreSamePosition(XYZ point, XYZ other, double tolerance) => point.IsAlmostEqualTo(other, tolerance);

        public static bool ArePointsAlmostEqual(XYZ point, XYZ other) => point.IsAlmostEqualTo(other);

        public static bool PointWithinTolerance(XYZ point, XYZ other, double tolerance) => point.DistanceTo(other) <= tolerance;

        public static bool IsConnectorInDirection(XYZ direction, XYZ other, double tolerance) => direction.Normalize().IsAlmostEqualTo(other.Normalize(), tolerance);

        public static XYZ ProjectOnto(this Plane plane, XYZ point) => ProjectOnto(plane, point, out _);

        public static XYZ ProjectOnto(this Plane plane, XYZ point, out double distance)
        {
            distance = DistanceToPlane(plane, point);
            return point - plane.Normal * distance;
        }

        public static XYZ ProjectOntoPlane(this Plane plane, XYZ point) => ProjectOnto(plane, point);

        public static double DistanceToPlane(this Plane plane, XYZ point) => plane.Normal.DotProduct(point - plane.Origin);

        public static XYZ ProjectOntoLine(this Line line, XYZ point)
        {
            XYZ origin = line.IsBound ? line.GetEndPoint(0) : line.Origin;
            return origin + line.Direction * line.Direction.DotProduct(point - origin);
        }

        public static XYZ GetElementLocation(this IEnumerable<XYZ> points) => ComputeCenter(points);

        public static double ToRadians(double degrees) => degrees * Math.PI / 180.0;

        public static double ToDegrees(double radians) => radians * 180.0 / Math.PI;

        public static double ConvertAngle(double degrees) => ToRadians(degrees);

        public static double ConvertRadiansToDegrees(double radians) => ToDegrees(radians);

        public static double RadiansToDegrees(double radians) => ToDegrees(radians);

        public static double GetConnectorDiameter(this Connector connector) => GetHeight(connector);

        public static double GetConnectorWidth(this Connector connector) => GetWidth(connector);

        private static (SetComparisonResult, IntersectionResult[]) ToIntersectionTuple(SetComparisonResult result, IntersectionResultArray intersections) =>
            (result, intersections?.Cast<IntersectionResult>().ToArray() ?? new IntersectionResult[0]);
        public static double Round(double value) => Math.Round(value, 6);

        public static XYZ Midpoint(XYZ point, XYZ other) => (point + other) / 2.0;

        public static XYZ GetDirection(XYZ end, XYZ start) => (end - start).Normalize();

        public static XYZ IntersectPlane(this Plane plane, Line line) => IntersectLineWithPlane(plane, line);

        public static Line Unbound(this Line line) => Line.CreateUnbound(line.Origin, line.Direction);

        public static bool IsSameCurve(Curve curve, Curve other) =>
            curve.GetEndPoint(0).IsAlmostEqualTo(other.GetEndPoint(0)) && curve.GetEndPoint(1).IsAlmostEqualTo(other.GetEndPoint(1))
            || curve.GetEndPoint(0).IsAlmostEqualTo(other.GetEndPoint(1)) && curve.GetEndPoint(1).IsAlmostEqualTo(other.GetEndPoint(0));

        public static Outline ToOutline(this BoundingBoxXYZ box) => new Outline(box.Min, box.Max);

        public static ElementFilter CreateCategoryFilter(IEnumerable<BuiltInCategory> categories) => new ElementMulticategoryFilter(categories.ToList());

        public static ElementFilter ToMulticategoryFilter(this IEnumerable<BuiltInCategory> categories) => CreateCategoryFilter(categories);

        public static ElementFilter ToElementFilter(this ElementFilter filter) => filter;

        public static IEnumerable<ElementId> GetChangedElementIds(this UpdaterData data) => data.GetAddedElementIds().Concat(data.GetModifiedElementIds());

        public static IEnumerable<T> GetChangedElements<T>(this UpdaterData data) where T : Element =>
            GetChangedElementIds(data).Select(data.GetDocument().GetElement).OfType<T>();

        public static string GetDocumentName(this Document document) => document?.Title;

        public static string GetTitle(this Document document) => document?.Title;

        /// <summary>
        /// The document's path, or its title while it has never been saved.
        /// </summary>
        public static string GetDocumentKey(this Document document) => string.IsNullOrEmpty(document.PathName) ? document.Title : document.PathName;

        public static ParameterElement FindParameterElement(this Document document, string name) =>
            new FilteredElementCollector(document).OfClass(typeof(ParameterElement)).Cast<ParameterElement>().FirstOrDefault(e => e.GetDefinition()?.Name == name);

        public static ParameterElement GetParameterElement(this Document document, string name) => FindParameterElement(document, name);

        public static ParameterElement FindParameter(this Document document, string name) => FindParameterElement(document, name);

        public static SharedParameterElement FindSharedParameter(this Document document, Guid guid) => SharedParameterElement.Lookup(document, guid);

        public static void Refresh(this Selection selection) => selection.SetElementIds(selection.GetElementIds());

        public static bool TryConnect(this Connector connector, Connector other)
        {
            try
            {
                if (!connector.IsConnectedTo(other))
                {
                    connector.ConnectTo(other);
                }
                return true;
            }
            catch (Autodesk.Revit.Exceptions.ApplicationException)
            {
                return false;
            }
        }

        public static void Disconnect(this Connector connector)
        {
            foreach (Connector other in connector.AllRefs.Cast<Connector>().Where(c => c.Owner.Id != connector.Owner.Id).ToList())
            {
                connector.DisconnectFrom(other);
            }
        }

        public static bool IsPowerConnector(this Connector connector) => connector.Domain == Domain.DomainElectrical;

        public static Connector GetConnectorTo(this Element element, Element other) =>
            GetConnectors(element).FirstOrDefault(c => GetConnectedElement(c)?.Id == other.Id);

        public static Line GetLocationLine(this Element element) => (element.Location as LocationCurve)?.Curve as Line;

        public static Level GetElementLevel(this Element element) => GetLevel(element);

        public static bool IsOnLevel(this Level level, Level other) => level != null && other != null && level.Id == other.Id;

        public static bool IsValidLevel(this Level level) => IsValid(level);

        public static bool IsFitting(this FamilyInstance instance) => IsFittingPartType(instance);

        public static int GetIdValue(this ElementId id) => id.IntegerValue;

        public static int GetIntegerValue(this ElementId id) => id.IntegerValue;

        public static bool IsNestedElement(this Element element) => (element as FamilyInstance)?.SuperComponent != null;

        public static IEnumerable<Element> GetChildElements(this Element element) =>
            element is FamilyInstance instance ? instance.GetSubComponentIds().Select(instance.Document.GetElement) : Enumerable.Empty<Element>();
        public static double GetWidth(this Connector connector) => connector.Shape == ConnectorProfileType.Round ? connector.Radius * 2.0 : connector.Width;

        public static double GetHeight(this Connector connector) => connector.Shape == ConnectorProfileType.Round ? connector.Radius * 2.0 : connector.Height;

        public static Element[] GetConnectedElements(this ICollection<ElementId> ids, Document document) =>
            ids.Select(document.GetElement).Where(e => e != null).SelectMany(e => GetConnectedElements(e)).ToArray();
        public static bool getBoundParameter(this Element element, string name, out Parameter parameter, ParameterScope scope = ParameterScope.All) =>
            TryGetParameter(element, name, out parameter, scope);

        public static bool SafeLookupParameter(this Element element, string name, out Parameter parameter, ParameterScope scope = ParameterScope.All) =>
            TryGetParameter(element, name, out parameter, scope);

        public static T get_Parameter<T>(this Element element, string name, T defaultValue = default, ParameterScope scope = ParameterScope.All) =>
            GetParameterValue(element, name, defaultValue, scope);

        public static T GetElementParameterValue<T>(this Element element, string name, T defaultValue = default, ParameterScope scope = ParameterScope.All) =>
            GetParameterValue(element, name, defaultValue, scope);

        public static T GetParamValueOrDefault<T>(this Element element, string name, T defaultValue = default) =>
            GetParameterValue(element, name, defaultValue);

        public static bool TrySetElementParameterValue(this Element element, string name, object value, bool onlyIfChanged = true, ParameterScope scope = ParameterScope.All) =>
            SetParameterValue(element, name, value, onlyIfChanged, scope);

        public static ParameterElement TryGetParamElement(this Document document, string name) => FindParameterElement(document, name);

        public static double Value(this Parameter parameter) => GetValue<double>(parameter);
        /// <summary>
        /// The element's two end connectors, in the order its connector manager holds them.
        /// </summary>
        public static bool TryGetEndConnectors(this Element element, out Connector first, out Connector second, View view = null)
        {
            Connector[] ends = GetConnectors(element, ConnectorType.End).ToArray();
            first = ends.Length > 0 ? ends[0] : null;
            second = ends.Length > 1 ? ends[1] : null;
            return second != null;
        }

        /// <summary>
        /// Each button of the configuration's services (only the service with this id, unless it is
        /// 0) with its service id and group index.
        /// </summary>
        public static IEnumerable<(int, int, FabricationServiceButton)> GetButtonEntries(FabricationConfiguration configuration, int serviceId) =>
            new FabricationButtonEnumerator(-2) { Configuration = configuration, Index = serviceId };

        public static IEnumerable<(int, int, FabricationServiceButton)> GetServiceButtons(FabricationConfiguration configuration, int serviceId) =>
            GetButtonEntries(configuration, serviceId);

        private sealed partial class FabricationButtonEnumerator
        {
            private int state;
            private (int, int, FabricationServiceButton) current;
            private readonly int initialThreadId;
            private FabricationConfiguration configuration;
            public FabricationConfiguration Configuration;
            private int mode;
            public int Index;
            private IEnumerator<FabricationService> serviceEnumerator;
            private FabricationService currentService;
            private int outerCount;
            private int buttonIndex;
            private int innerIndex;

            public FabricationButtonEnumerator(int state)
            {
                this.state = state;
                initialThreadId = Environment.CurrentManagedThreadId;
            }

            void IDisposable.Dispose()
            {
                if (state == -3 || state == 1)
                {
                    ReleaseEnumerator();
                }
            }
        }

        internal sealed partial class DelegateCache
        {
            public static Func<Parameter, ElementId> ParameterIdSelector;
            public static Func<FilteredElementCollector, FilteredElementCollector> TypeScopeFilter;
            public static Func<FilteredElementCollector, FilteredElementCollector> InstanceScopeFilter;

            internal ElementId GetParameterId(Parameter parameter) => parameter.Id;

            internal FilteredElementCollector FilterTypes(FilteredElementCollector collector) => collector.WhereElementIsElementType();

            internal FilteredElementCollector FilterInstances(FilteredElementCollector collector) => collector.WhereElementIsNotElementType();

            internal double GetXComponent(XYZ point) => point.X;

            internal double GetYComponent(XYZ point) => point.Y;

            internal double GetZComponent(XYZ point) => point.Z;

            internal bool IsScheduleFieldHidden(ScheduleField field) => field.IsHidden;

            internal bool IsFieldCalculated(ScheduleField field) => field.FieldType == ScheduleFieldType.Formula || field.FieldType == ScheduleFieldType.Percentage;

            internal ElementId GetScheduleFieldId(ScheduleField field) => field.ParameterId;

            internal ScheduleField PassThroughScheduleField(ScheduleField field) => field;

            internal IEnumerable<XYZ> SelectPointPositions(ElementGeometry geometry) => geometry.GetAllPoints();

            internal ElementId GetSheetInstanceId(ScheduleSheetInstance instance) => instance.Id;

            internal bool IsListedCategory(BuiltInCategory category) => Enum.IsDefined(typeof(BuiltInCategory), category);

            internal bool IsUsableCategory(BuiltInCategory category) => category != BuiltInCategory.INVALID;

            internal bool IsFilterableCategory(BuiltInCategory category) => category != BuiltInCategory.INVALID;
        }

        /// <summary>
        /// The delegate that runs a queued action, made once per binding type.
        /// </summary>
        private static class ActionCache<TBinding>
        {
            public static readonly Handlers ActionHandlers = new Handlers();

            public static Action<Action> InvokeAction;

            internal sealed class Handlers
            {
                internal void Invoke(Action action) => action();
            }
        }
    }
}
