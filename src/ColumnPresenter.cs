using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
    /// <summary>
    /// The parameter sync session's values: the rules' values, their failures and the user's choices.
    /// </summary>
    internal static class ColumnPresenter
    {
        internal static int MainIndex { get; set; }

        internal static bool? Mode { get; set; }

        /// <summary>
        /// The value a rule writes: its template with each parameter item replaced by the
        /// element's value of that parameter, empty where the element lacks it. Formula rules have
        /// no evaluator and report an error.
        /// </summary>
        internal static object GetValue(ParameterSyncDataRule rule, Element element, StorageType storageType, out bool isError, bool isFormula, string template, View view, bool useDisplayUnits)
        {
            isError = isFormula;
            return isFormula ? null : ExportItem.ParameterItemRegex.Replace(template ?? string.Empty, match =>
                ConnectorFilters.TryGetParameter(element, match.Groups[1].Value, out Parameter parameter)
                    ? ConnectorFilters.GetParameterValueString(parameter, useDisplayUnits) ?? string.Empty
                    : string.Empty);
        }

        /// <summary>
        /// Adds the element's id under the failure key and the exception's message.
        /// </summary>
        internal static void RecordFailure(Exception exception, Dictionary<string, Dictionary<string, HashSet<ElementId>>> failures, string key, ElementId elementId)
        {
            if (!failures.TryGetValue(key, out Dictionary<string, HashSet<ElementId>> messages))
            {
                failures.Add(key, messages = new Dictionary<string, HashSet<ElementId>>());
            }
            if (!messages.TryGetValue(exception.Message, out HashSet<ElementId> ids))
            {
                messages.Add(exception.Message, ids = new HashSet<ElementId>());
            }
            ids.Add(elementId);
        }

        internal static void ShowFailures(KeyValuePair<string, Dictionary<string, HashSet<ElementId>>> failure, string title, string itemName)
        {
            ApplicationBase.ShowMessageBox(title, string.Join(Environment.NewLine, new[] { itemName }.Concat(failure.Value.Select(message => string.Join(" ", new[] { message.Key }.Concat(message.Value.Select(id => id.ToString())))))));
        }

        internal static IEnumerable<(Type configType, string name)> GetDefaultDependencies(IBatchableConfiguration configuration) => Enumerable.Empty<(Type configType, string name)>();
    }
}
