/*
 * Extension methods for Revit views, documents and schedule definitions. The view methods expand
 * each element into extra ids before applying graphic overrides or hiding elements. For a family
 * instance these are its sub-components, and for an assembly or group they are its members.
 * TryGetSectionViews takes the first section view family type and builds two or three sections
 * with CreateSectionView. The schedule helpers walk fields by index, match them by parameter id,
 * and add a field only when none matches, so repeated calls reuse one field.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Autodesk.Revit.DB;

namespace alleBex
{
    internal static partial class ConnectorFilters
    {
        /// <summary>
        /// Sets view highlights for selected elements in a specific view.
        /// </summary>
        /// <param name="includeGroups">
        /// True to include discovery of elements captured via a group or an assembly.
        /// Warning: this requires additional element queries per element and should be used carefully.
        /// </param>
        /// <param name="includeHostedElements">
        /// True to include discovery of elements hosted within a <see cref="FamilyInstance"/>.
        /// Warning: this requires additional element queries per element and should be used carefully.
        /// </param>
        public static void ApplyGraphicOverrides(
            this View thisView,
            IEnumerable<Element> elements,
            OverrideGraphicSettings graphicUpdate,
            Action<Element> callback = default,
            bool includeHostedElements = false,
            bool includeGroups = false)
        {
            foreach (var element in elements)
            {
                // The element's own id gets the override whether or not dependent ids are found.
                var hostAndHostedElements = Sequences.Yield(element.Id);
				Element elm = element;
				var fam = elm as FamilyInstance;
				var assm = elm as AssemblyInstance;
				var group = elm as Group;
				// At most one expansion applies per element, and a family instance is tested
				// first. Assemblies and groups add their members only when includeGroups is true.
				// Any other case adds no ids.
				var depElements = fam != null && includeHostedElements ? ToElementIds(GetSubComponents(fam, true, true)) :
								  assm != null && includeGroups ? assm.GetMemberIds():
								  group != null && includeGroups ? group.GetMemberIds():
								  Array.Empty<ElementId>();
                
                (hostAndHostedElements.Concat(depElements)).ForEach(id => thisView.SetElementOverrides(id, graphicUpdate));
                
                // Runs once per input element after all of its ids are overridden, not once per
                // dependent id.
                callback?.Invoke(element);
            }
        }

        public static void HideElements(this View thisView, IEnumerable<Element> elements, bool includeHostedElements = false)
        {
            // Each element is kept, followed by its sub-components when includeHostedElements is
            // set. For example, an instance with two sub-components yields three ids.
            var elementIds = ToElementIds(elements.SelectMany(element =>
                                 includeHostedElements && element is FamilyInstance familyInstance
                                     ? Sequences.Yield(element).Concat(GetSubComponents(familyInstance, true, true))
                                     : Sequences.Yield(element)))
                            .ToList();

            // An empty input makes no call to View.HideElements.
            if (elementIds.Any())
            {
                thisView.HideElements(elementIds);
            }
        }

        public static bool TryGetSectionViews(
            this Document document,
            out ViewSection frontSection,
            out ViewSection sideSection,
            out ViewSection thirdSection,
            bool createThirdSection)
        {
            (frontSection, sideSection, thirdSection) = (default, default, default);
            
            // Which section type is chosen depends on the collector's order.
            var familyType = new FilteredElementCollector(document)
                               .OfClass(typeof(ViewFamilyType))
                               .Cast<ViewFamilyType>()
                               .FirstOrDefault(type => type.ViewFamily == ViewFamily.Section);
            
            if (familyType is not null)
            {
                // Each section gets three basis vectors in a different order: X, Z, -Y for the
                // front, Y, Z, X for the side, and Z, X, Y for the third.
                frontSection = CreateSectionView(document, familyType, XYZ.BasisX, XYZ.BasisZ, XYZ.BasisY.Negate());
                sideSection  = CreateSectionView(document, familyType, XYZ.BasisY, XYZ.BasisZ, XYZ.BasisX);
                thirdSection = createThirdSection ? CreateSectionView(document, familyType, XYZ.BasisZ, XYZ.BasisX, XYZ.BasisY) : null;
            }
            else
            {
                frontSection = sideSection = default;
            }

            // Front and side must both exist, and the third only when requested. If
            // createThirdSection is false, a null third section still returns true. Views created
            // before a failure stay in the out parameters.
            return frontSection is not null && sideSection is not null && (!createThirdSection || thirdSection is not null);
        }

        public static Dictionary<ScheduleFilterType, string> ScheduleFilterTypeNames => scheduleFilterTypeNames;
        
        /// <summary>
        /// Lazy: GetFieldCount is read again on each step.
        /// </summary>
        public static IEnumerable<ScheduleField> GetScheduleFields(this ScheduleDefinition definition)
        {
            for (
                var fieldIndex = 0;
                fieldIndex < definition
                            .GetFieldCount();
                fieldIndex++)
            {
                yield return definition.GetField(fieldIndex);
            }
        }
        
        /// <summary>
        /// Returns null when no field has that parameter id.
        /// </summary>
        public static ScheduleField FindScheduleField(this ScheduleDefinition definition, ElementId elementId) =>
            GetScheduleFields(definition)
           .FirstOrDefault(field => field.ParameterId == elementId);
        
        public static ScheduleField GetOrCreateScheduleField(
            this ScheduleDefinition definition,
            Document document,
            string paramName,
            ScheduleFieldType fieldType = ScheduleFieldType.Instance)
        {
            var paramElement = document.TryGetParamElement(paramName);

            // Returns null without changing the definition.
            if (paramElement is null || !paramElement.IsValidObject)
            {
                return null;
            }
            
            // fieldType is used only when a new field is added.
            var scheduleField =
                definition.FindScheduleField(paramElement.Id)
                ??
                definition.AddField(fieldType, paramElement.Id);
            
            return
                scheduleField;
        }

        public static ViewSchedule FindViewSchedule(this Document document, string name) =>
            document.TryGetSchedule<ViewSchedule>(name);
    }
}
