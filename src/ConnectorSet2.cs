/*
 * Bundles three arrays of Revit connectors into one record.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Record equality compares these arrays by reference, not by contents.
    /// </summary>
    internal sealed record ConnectorSet2(
        Connector[] All,
        Connector[] Main,
        Connector[] Taps);
}
