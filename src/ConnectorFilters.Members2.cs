using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Fabrication;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        private static IList<Element> GetSuperComponentsOrNull(FamilyInstance element, bool includeNested)
        {
            List<Element> superComponents = new List<Element>();
            for (Element current = element.SuperComponent; current != null; current = includeNested ? (current as FamilyInstance)?.SuperComponent : null)
            {
                superComponents.Add(current);
            }
            return superComponents.Count == 0 ? null : superComponents;
        }

        private static bool IsWithinTolerance(ConduitSize size, double diameter) => Math.Abs(size.NominalDiameter - diameter) < 1e-9;

        private static bool MatchesConduitSize(Element element, KeyValuePair<string, ConduitSizes> pair) =>
            pair.Key == element.Document.GetElement(element.GetTypeId())?.get_Parameter(BuiltInParameter.CONDUIT_STANDARD_TYPE_PARAM)?.AsValueString();

        public static double GetLiningThickness(this Element element) =>
            Autodesk.Revit.DB.Mechanical.InsulationLiningBase.GetLiningIds(element.Document, element.Id)
                .Select(element.Document.GetElement)
                .OfType<Autodesk.Revit.DB.Mechanical.DuctLining>()
                .Sum(lining => lining.Thickness);

        public static bool IsVertical(this Line line) => line.Direction.CrossProduct(XYZ.BasisZ).IsZeroLength();

        private static Color TransformColorToColor(System.Drawing.Color color) => new Color(color.R, color.G, color.B);

        public static IEnumerable<Element> GetSubComponents(this FamilyInstance familyInstance, bool recursive, bool includeNonInstances)
        {
            foreach (Element component in familyInstance.GetSubComponentIds().Select(familyInstance.Document.GetElement).Where(e => e != null))
            {
                FamilyInstance nested = component as FamilyInstance;
                if (nested == null && !includeNonInstances)
                {
                    continue;
                }
                yield return component;
                if (recursive && nested != null)
                {
                    foreach (Element subComponent in GetSubComponents(nested, recursive, includeNonInstances))
                    {
                        yield return subComponent;
                    }
                }
            }
        }

        private static ViewSection CreateSectionView(Document document, ViewFamilyType familyType, XYZ basisX, XYZ basisY, XYZ basisZ)
        {
            BoundingBoxXYZ sectionBox = new BoundingBoxXYZ();
            sectionBox.Transform = new Transform(Transform.Identity) { BasisX = basisX, BasisY = basisY, BasisZ = basisZ };
            return ViewSection.CreateSection(document, familyType.Id, sectionBox);
        }

        public static T TryGetSchedule<T>(this Document document, string name) where T : View =>
            new FilteredElementCollector(document).OfClass(typeof(T)).Cast<T>().FirstOrDefault(view => view.Name == name);

        public static Parameter GetParameter(this Element element, BuiltInParameter builtInParameter) => element.get_Parameter(builtInParameter);

        public static bool IsOwnerSupported(Element owner) => IsConnectable(owner);

        public static IEnumerable<Element> FindConnected(Element element, ConnectedElementKind kind) => GetConnectedElements(element);

        /// <summary>
        /// The elements joined to element through connectors, followed from element to element
        /// when recursive is set.
        /// </summary>
        public static IEnumerable<Element> CollectConnectedElements(Element element, bool includeStart, bool recursive)
        {
            List<Element> found = new List<Element>();
            HashSet<ElementId> visited = new HashSet<ElementId> { element.Id };
            Queue<Element> pending = new Queue<Element>();
            pending.Enqueue(element);
            if (includeStart)
            {
                found.Add(element);
            }
            while (pending.Count > 0)
            {
                foreach (Element connected in GetConnectedElements(pending.Dequeue()))
                {
                    if (!visited.Add(connected.Id))
                    {
                        continue;
                    }
                    found.Add(connected);
                    if (recursive)
                    {
                        pending.Enqueue(connected);
                    }
                }
            }
            return found;
        }

        public static IEnumerable<Element> CollectConnectedElementsFiltered(Element element, bool includeStart, bool recursive) =>
            CollectConnectedElements(element, includeStart, recursive).Where(IsConnectable);

        public static bool MatchesConnector(Connector connector) => connector.Domain == Domain.DomainPiping;

        private static string GetServiceButtonValue(FabricationServiceButton button, ServiceContext context) => button.Name;

        public static ElementGeometry GetElementGeometry(Element element, View view, bool useSymbolGeometry) => new ElementGeometry(element, view, useSymbolGeometry);

        private static PartType GetPartType(Element element) =>
            ((element as FamilyInstance)?.MEPModel as Autodesk.Revit.DB.Mechanical.MechanicalFitting)?.PartType ?? PartType.Undefined;

        private static readonly List<FabricationPartCompareType> fabricationCompareOptions;

        internal sealed partial class DelegateCache
        {
            internal bool IsSupportedAncillaryUsage(FabricationAncillaryUsage usage) => usage.Type == FabricationAncillaryType.SupportRod;

            internal double ReadAncillaryUsageValue(FabricationAncillaryUsage usage) => usage.Length;
        }

        private sealed partial class ElementOverrideContext
        {
            internal void ApplyOverride(ElementId id) => CapturedContext.View.SetElementOverrides(id, OverrideSettings);
        }

        private sealed class ScheduleSortContext
        {
            public Dictionary<ScheduleFieldId, ScheduleFieldId> FieldIdMap;

            public Func<ScheduleSortGroupField, bool> SortGroupPredicate;

            internal bool ContainsField(ScheduleSortGroupField field) => FieldIdMap.ContainsKey(field.FieldId);
        }
    }
}
