using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using alleBex.Core.Revit.Framework;
using alleBex.Electrical.Revit.Clearance;

namespace alleBex
{
    internal static class ClearanceHelper
    {
        private const string SettingsField = "Settings";
        private const string SourceField = "Source";

        private static readonly Guid SettingsSchemaId = new Guid("5B0D6B7E-2C55-4A53-9F0B-7E3A9C1D4F21");
        private static readonly Guid SourceSchemaId = new Guid("8E4F2A19-6D3B-4C7A-B5E0-1F9D2C6A3B84");

        private static readonly BuiltInCategory[] HostCategories =
        {
            BuiltInCategory.OST_Conduit,
            BuiltInCategory.OST_ConduitFitting,
            BuiltInCategory.OST_CableTray,
            BuiltInCategory.OST_CableTrayFitting,
        };

        internal static IEnumerable<Connector> GetConnectors(Element element) => ConnectorFilters.GetConnectors(element);

        private static Schema SettingsSchema => EntityFieldHelper.GetOrCreateSchema<string>(ApplicationBase.ActiveApplicationBase, SettingsSchemaId, SettingsField);

        private static Schema SourceSchema => EntityFieldHelper.GetOrCreateSchema<IList<int>>(ApplicationBase.ActiveApplicationBase, SourceSchemaId, SourceField);

        /// <summary>
        /// Conduits, cable trays and their fittings carry clearance zones.
        /// </summary>
        internal static bool IsClearanceHost(Element element) =>
            element != null && !(element is DirectShape) && HostCategories.Contains(ConnectorFilters.GetBuiltInCategory(element));

        internal static bool IsRoutable(Element element) => IsClearanceHost(element);

        /// <summary>
        /// A clearance zone is a DirectShape that stores the settings it was built with.
        /// </summary>
        internal static bool IsClearanceZone(Element element) =>
            element is DirectShape && element.GetEntity(SettingsSchema).IsValid();

        internal static bool IsSupportedFamilyInstance(Element element) => IsClearanceZone(element);

        internal static ClearanceSettings GetClearanceSettings(DirectShape shape) =>
            EntityFieldHelper.TryGetEntityField4(shape, SettingsSchema, SettingsField, out string xml) && !string.IsNullOrEmpty(xml)
                ? xml.DeserializeConfiguration<ClearanceSettings>() ?? new ClearanceSettings()
                : new ClearanceSettings();

        internal static ClearanceSettings ClearanceSettings(this DirectShape shape) => GetClearanceSettings(shape);

        /// <summary>
        /// The ids of the elements the zone was built around.
        /// </summary>
        internal static IList<int> GetSource(DirectShape shape) =>
            EntityFieldHelper.TryGetEntityField4(shape, SourceSchema, SourceField, out IList<int> ids) && ids != null ? ids : new List<int>();

        internal static IList<int> GetClearanceSource(DirectShape shape) => GetSource(shape);

        /// <summary>
        /// Builds one zone for each group of elements. The given zones are replaced by the new ones.
        /// </summary>
        internal static void CreateClearanceElements(Document document, IEnumerable<IEnumerable<Element>> groups, IEnumerable<DirectShape> replaced, ClearanceSettings settings)
        {
            ConnectorFilters.RunInTransaction(document, nameof(CreateClearanceElements), () =>
            {
                foreach (DirectShape shape in (replaced ?? Enumerable.Empty<DirectShape>()).Where(ConnectorFilters.IsValid).ToArray())
                    document.Delete(shape.Id);
                foreach (Element[] elements in groups.Select(group => group.ToArray()).Where(group => group.Length > 0))
                {
                    List<GeometryObject> solids = new ClearanceSolidBuilder(elements, settings).GetSolids().Cast<GeometryObject>().ToList();
                    DirectShape shape = DirectShape.CreateElement(document, new ElementId(BuiltInCategory.OST_GenericModel));
                    shape.SetShape(solids);
                    shape.SetEntity(EntityFieldHelper.CreateEntity(SettingsSchema, SettingsField, SerializationHelper.Serialize(settings)));
                    shape.SetEntity(EntityFieldHelper.CreateEntity<IList<int>>(SourceSchema, SourceField, elements.Select(element => element.Id.IntegerValue).ToList()));
                    shape.Pinned = settings.PinOnPlacement;
                }
            });
        }

        internal static void MoveClearance(Document document, IEnumerable<IEnumerable<Element>> groups, IEnumerable<DirectShape> replaced, ClearanceSettings settings) =>
            CreateClearanceElements(document, groups, replaced, settings);

        /// <summary>
        /// The same as <see cref="CreateClearanceElements"/>: the first commit holds no shaft matching, and
        /// no file reads the shaft placement and continuity that ClearanceCommand2 sets.
        /// </summary>
        internal static void MatchShaft(Document document, IEnumerable<IEnumerable<Element>> groups, IEnumerable<DirectShape> replaced, ClearanceSettings settings) =>
            CreateClearanceElements(document, groups, replaced, settings);
    }
}
