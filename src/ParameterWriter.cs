using System.Collections.Generic;
using Autodesk.Revit.DB;
using alleBex.Electrical.Revit.ParameterPush;

namespace alleBex
{
    internal static class ParameterWriter
    {
        /// <summary>
        /// Writes the value of the mapped parameter of each element joined at the connector onto
        /// the mapped target parameter of the element.
        /// </summary>
        internal static void Push(Document document, ParameterPushData pushData, Dictionary<string, ElementId> parameterIds, ElementId targetId, ParameterMap parameterMap, Connector connector, Element element)
        {
            if (connector == null || parameterMap == null)
            {
                return;
            }
            foreach (Connector joined in connector.AllRefs)
            {
                Element source = joined.Owner;
                if (source == null || source.Id == element.Id)
                {
                    continue;
                }
                object value = ConnectorFilters.GetParameterValue<object>(source, parameterMap.ParameterName);
                if (value != null)
                {
                    ConnectorFilters.SetParameterValue(element, parameterMap.TargetParameterName, value);
                }
            }
        }
    }
}
