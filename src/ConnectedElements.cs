using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class ConnectedElements
    {
        /// <summary>
        /// The elements joined to the start element through their connectors, as far as the filter lets the walk go.
        /// </summary>
        internal static IEnumerable<Element> GetEntirePath(Element start, Func<Element, bool> filter) =>
            ConnectorFilters.GetElements(ParameterOptions.Create(start, true, filter).ElementIds, start.Document);
    }
}
