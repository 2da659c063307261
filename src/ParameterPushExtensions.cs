/*
 * Gathers electrical fixtures and equipment from a Revit document, and circuits if asked, into
 * batches. Each batch holds an element with its hosted elements, plus further batches for elements
 * that share its family-name and discipline values. Values are then written onto those elements.
 * CreateCollector limits a collector to the push categories. BatchElements walks that collector
 * and calls BatchForElement, which calls FindElementsByParameter, which calls BatchElements again
 * with host expansion off, so the nesting stops one level down. Id sets returned by
 * DistinctByCollecting are filled while batches are yielded, so every step is lazy and runs in
 * enumeration order.
 */
#region Namespaces
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using alleBex.Core.Revit.Framework;
using static alleBex.Electrical.Revit.Application;
using alleBex.Electrical.Revit.ParameterPush;
using static Talnelia.Autodesk.Revit.PublicDefinitions;

#endregion

namespace alleBex
{
    internal static partial class ParameterPushExtensions
    {
        #region Public Static Properties

        /// <summary>
        /// Returns the field's own array rather than a copy; CreateCollector copies it with ToList
        /// before removing circuits.
        /// </summary>
        public static BuiltInCategory[] ParameterPushCategories => ParameterPushCategoryList;

        #endregion

        #region Private Static Fields

        /// <summary>
        /// Every collector from CreateCollector is filtered to these categories, and circuits are
        /// dropped unless includeElectricalCircuits is true.
        /// </summary>
        private static readonly BuiltInCategory[] ParameterPushCategoryList =
        [
            BuiltInCategory.OST_ElectricalCircuit,
            BuiltInCategory.OST_ElectricalFixtures,
            BuiltInCategory.OST_ElectricalEquipment
        ];

        private const string HighlightViewIdParameterName = "RunInconsistencyHighlight";

        private const int DuplicateCircuitNumberColor = 1;

        #endregion

        #region Private Static Properties

        /// <summary>
        /// Looks up or creates an int-valued extensible storage schema keyed by
        /// HighlightViewIdSchemaGuid on each call; the schema name joins the namespace and guid
        /// property names.
        /// </summary>
        private static Schema HighlightViewDataSchema() => EntityFieldHelper.GetOrCreateSchema<int>(
            ApplicationBase.SharedParameterFile,
            HighlightViewIdSchemaGuid,
            $"{nameof(alleBex)}.{nameof(HighlightViewIdSchemaGuid)}");

        private static Guid HighlightViewIdSchemaGuid => new Guid("8FEA18A6-BFD3-4D98-940B-BBDF9E48F53C");

        #endregion

        #region Public Static Methods

        /// <summary>
        /// Yields one batch per distinct outer element: that element plus its nested elements,
        /// without elements that have connectors, deduplicated by id. With includeHostElements the
        /// nested elements come from BatchForElement, which may search the document; otherwise only
        /// hosted elements are added. An element with connectors is left out of its own batch.
        /// </summary>
        public static IEnumerable<Element[]> BatchElements(
            this IEnumerable<Element> elements,
            ParameterOptions pushData,
            bool includeHostElements = true)
        {
            // batchedIds is the set the Peek below adds to, so ids from a yielded batch are
            // recorded before the outer loop moves on.
            var distinctElements = Sequences.DistinctByCollecting(elements, item => item.Id, out var batchedIds);
            foreach (var element in distinctElements)
            {
                // Catch nested elements (Recursive Magic!)
                var subElements = includeHostElements
                    ? element.BatchForElement(pushData).SelectMany(batch => batch).ToList()
                    : ParameterOptions.FindCorrespondingHostedElements(pushData, element).ToList();

                // Appending the element keeps it in its batch even if the hosted search left it
                // out; DistinctBy drops the copy if it was already there.
                subElements.Add(element);

                // Yield the batch, remembering its elements so they are not batched again
                yield return SequenceHelpers.DistinctBy(
                        SequenceHelpers.Peek(
                            subElements.Where(subElement => !ConnectorFilters.HasConnectors(subElement)),
                            subElement => batchedIds.Add(subElement.Id)),
                        subElement => subElement.Id)
                    .ToArray();
            }
        }

        /// <summary>
        /// Keeps the first non-null family name and discipline across the elements, and stops early
        /// only once a non-blank value completes the pair. Example: X has family "F" and no
        /// discipline, Y has discipline "D"; X sets "F", Y sets "D" and the loop breaks, giving
        /// ("F", "D"). An empty string counts as found and ends the search for that value.
        /// </summary>
        public static (string? FamilyName, string? Discipline) FindParameterNames(
            this IEnumerable<Element> elements)
        {
            string? familyName = null;
            string? discipline = null;
            foreach (var element in elements)
            {
                if (familyName == null)
                {
                    familyName = element.GetParamValueOrDefault<string>(ResourceStrings.Get(271402));
                    if (!string.IsNullOrWhiteSpace(familyName) && discipline != null) break;
                }

                if (discipline == null)
                {
                    discipline = element.GetParamValueOrDefault<string>(ResourceStrings.Get(272916));
                    if (!string.IsNullOrWhiteSpace(discipline) && familyName != null) break;
                }
            }

            return (familyName, discipline);
        }

        /// <summary>
        /// Reads the same parameter that FindParameterNames returns as the family name.
        /// </summary>
        internal static string GetElementName(this Element element) => element.GetParamValueOrDefault<string>(ResourceStrings.Get(271402));

        /// <summary>
        /// Batches an element with its corresponding Elements, followed by the batches of the elements matching its parameter values.
        /// </summary>
        /// <param name="element">Element to batch</param>
        /// <param name="pushData">The context for Parameter Push scenario</param>
        /// <returns>The batches, each an Array of an element and its corresponding Elements</returns>
        public static IEnumerable<Element[]> BatchForElement(this Element element, ParameterOptions pushData)
        {
            var batch = ParameterOptions.FindCorrespondingHostedElements(pushData, element);
            // The first batch is yielded before any document query, so a caller that stops after
            // it never runs the search.
            yield return batch;

            var (familyName, discipline) = batch.FindParameterNames();
            // With no family name there is nothing to match on, so only the hosted batch is
            // returned.
            if (familyName == null) yield break;

            var matchingElements = Sequences.DistinctByCollecting(
                element.Document.FindElementsByParameter(familyName, pushData, discipline),
                matchingElement => matchingElement.Id,
                out var trackedIds);
            // Adds the first batch's ids to the set returned for matchingElements before that lazy
            // sequence is enumerated.
            SequenceHelpers.ForEach(batch, batchElement => trackedIds.Add(batchElement.Id));

            foreach (var matchingElement in matchingElements)
            {
                batch = ParameterOptions.FindCorrespondingHostedElements(pushData, matchingElement);
                SequenceHelpers.ForEach(batch, batchElement => trackedIds.Add(batchElement.Id));
                yield return batch;
            }
        }

        public static FilteredElementCollector CreateCollector(
            this Document document,
            Autodesk.Revit.DB.View? view,
            bool includeElectricalCircuits = false,
            ElementId[]? elementIds = null)
        {
            // Explicit element ids take priority, then the view, then the whole document.
            var collector = elementIds is not null
                ? new FilteredElementCollector(document, elementIds)
                : view is not null
                    ? new FilteredElementCollector(document, view.Id)
                    : new FilteredElementCollector(document);

            var categories = ParameterPushCategories.ToList();
            if (!includeElectricalCircuits)
                categories.Remove(BuiltInCategory.OST_ElectricalCircuit);

            return collector
                .WhereElementIsNotElementType()
                .WherePasses(ConnectorFilters.ToMulticategoryFilter(categories));
        }

        /// <summary>
        /// The parameter push elements of the view, or of the whole document when the view is
        /// null, with their hosted elements.
        /// </summary>
        public static IEnumerable<Element> CollectElements(
            Document document,
            Autodesk.Revit.DB.View? view,
            ParameterOptions options,
            bool includeElectricalCircuits,
            bool includeHostElements,
            string? discipline)
        {
            // Flattens the batches into one lazy sequence; nothing runs until it is enumerated.
            return document.CreateCollector(view, includeElectricalCircuits)
                .BatchElements(options, includeHostElements)
                .SelectMany(batch => batch);
        }

        public static Element[] FindElementsByParameter(
            this Document document,
            string? familyName,
            ParameterOptions pushData,
            string? discipline = null,
            bool includeElectricalCircuits = false)
        {
            // A blank family name returns an empty array without querying the document.
            if (string.IsNullOrWhiteSpace(familyName)) return [];
            var familyNameRule = ConnectorFilters.CreateFilterRule(
                ConnectorFilters.GetParameterElement(document, ResourceStrings.Get(271402)).Id,
                ConnectorFilters.ElementOption.Option1,
                familyName);

            // A null discipline filters on family name alone; an empty string still builds a rule.
            var disciplineRule = discipline != null
                ? ConnectorFilters.CreateFilterRule(
                    ConnectorFilters.GetParameterElement(document, ResourceStrings.Get(272916)).Id,
                    ConnectorFilters.ElementOption.Option1,
                    discipline)
                : null;

            ElementFilter elementFilter = disciplineRule == null
                ? new ElementParameterFilter(familyNameRule)
                : new LogicalAndFilter(
                    new ElementParameterFilter(familyNameRule),
                    new ElementParameterFilter(disciplineRule));

            // Passing false to BatchElements adds only hosted elements to each match and never
            // searches again, which ends the recursion from BatchForElement.
            return document.CreateCollector(null, includeElectricalCircuits)
                .WherePasses(elementFilter)
                .BatchElements(pushData, false)
                .SelectMany(e => e)
                .ToArray();
        }

        public static void PushParameters(this Element element)
        {
            // Takes the ParameterNames constants that start with the prefix from resource 276712,
            // but not the prefix itself or the name from 278427, which is written separately
            // below.
            var parameterNames = ResourceLoader2.GetConstantValues<ParameterNames, string>()
                .Where(parameterName => parameterName.StartsWith(ResourceStrings.Get(276712)))
                .Where(parameterName => parameterName != ResourceStrings.Get(276712))
                .Where(parameterName => parameterName != ResourceStrings.Get(278427))
                .ToArray();

            // For each connected element, each listed parameter that exists and has a value is
            // written back after a string round trip through ToString and
            // ResourceLoader2.ParseValue.
            foreach (var connectedElement in ConnectorFilters.GetConnectedElements(element))
            {
                SequenceHelpers.ForEach(
                    Sequences.WhereNotNull(parameterNames.Select(parameterName =>
                        {
                            ConnectorFilters.TryGetParameter(connectedElement, parameterName, out var parameter);
                            return parameter;
                        }))
                        .Where(parameter => parameter.HasValue),
                    parameter => connectedElement.SetParameterValue(
                        parameter.Definition.Name,
                        ResourceLoader2.ParseValue(ConnectorFilters.GetValue(parameter).ToString())));

                // Runs after the copied values, setting the 278427 parameter to the value
                // SelfInstanceHolder92.Create() returns.
                connectedElement.SetParameterValue(ResourceStrings.Get(278427), SelfInstanceHolder92.Create());
            }
        }

        /// <summary>
        /// Reads three parameters in order, each defaulting to 0, and returns the first value above
        /// zero, or 0 if none is. Example: 0, 1500, 200 gives 1500.
        /// </summary>
        public static double GetFirstPositiveValue(Element element)
        {
            var parameterNames = new[]
            {
                ResourceStrings.Get(258442),
                StateCodes.GetConstant(66304).ToString(),
                ResourceStrings.Get(57320)
            };

            return parameterNames
                .Select(parameterName => element.GetParamValueOrDefault<double>(parameterName, 0d))
                .FirstOrDefault(loadValue => loadValue > 0);
        }

        public static void ComputeTotal(
            this Element[] elements,
            out double circuitLoad,
            double originalLoad = 0,
            double loadMultiplier = 0)
        {
            circuitLoad = 0;
            // Null or empty input leaves circuitLoad at 0 and writes nothing.
            if (elements is null || !elements.Any()) return;

            // Excluded elements add nothing; each of the others adds its first positive load
            // value.
            var loadSum = elements
                .Where(element => !ConnectorFilters.IsExcluded(element))
                .Sum(GetFirstPositiveValue);

            // A multiplier of zero or less skips rounding. Example: loadSum 1430 plus originalLoad
            // 100 gives 1530, which is then rounded to the increment when loadMultiplier is
            // positive.
            var totalLoad = loadMultiplier <= 0
                ? loadSum + originalLoad
                : DoubleTolerance.RoundToIncrement(loadSum + originalLoad, loadMultiplier);

            // Only the first element is checked; if it fails the filter, the values go to the
            // child elements of every element instead of the elements themselves.
            var targetElements = !SingletonHolder0615.Create().PassesFilter(elements.First())
                ? elements.SelectMany(element => ConnectorFilters.GetChildElements(element))
                : elements;

            // Each target gets both the total, which may be rounded, and the raw loadSum.
            SequenceHelpers.ForEach(targetElements, element =>
            {
                element.SetParameterValue(ResourceStrings.Get(276296), totalLoad);
                element.SetParameterValue(ResourceStrings.Get(413470), loadSum);
            });

            // circuitLoad gets the same total that was written to the elements.
            circuitLoad = totalLoad;
        }

        #endregion
    }
}
