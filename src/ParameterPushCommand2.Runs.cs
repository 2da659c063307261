using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal sealed partial class ParameterPushCommand2
    {
        /// <summary>
        /// Writes the run to the picked elements and the elements they host. An element keeps its
        /// parallel run number when that number is one of this run's; any other gets the run's
        /// name.
        /// </summary>
        private static void ApplyRunParameters(Document document, ParameterPushData pushData, Dictionary<string, ElementId> elementIdMap,
            ElementId parameterId, ParameterOptions runOptions, IEnumerable<Element> selectedElements, ParameterPushRunData runData)
        {
            string parameterName = document.GetElement(parameterId).Name;
            foreach (Element element in selectedElements.SelectMany(selected => ParameterOptions.FindCorrespondingHostedElements(runOptions, selected)))
            {
                string parallelRunNumber = element.GetParamValueOrDefault<string>(parameterName);
                bool keepsNumber = !string.IsNullOrEmpty(parallelRunNumber) && !string.IsNullOrEmpty(runData.Id) && parallelRunNumber.StartsWith(runData.Id);
                runData.Apply(element, WorksetNameStore.Get(pushData), elementIdMap, keepsNumber ? null : GetRunName(runData), MessageIcons.Value);
            }
        }
    }
}
