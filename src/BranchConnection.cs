/*
 * Immutable record bundling two connector ends with element arrays and a Revit line.
 */
namespace alleBex
{
    /// <summary>
    /// Generated record equality compares these arrays by reference, not by their contents.
    /// </summary>
    internal sealed record BranchConnection(ConnectorEnd End1, ConnectorEnd End2, ConnectorEnd[] Elements, Autodesk.Revit.DB.Element[] RevitElements, Autodesk.Revit.DB.Element[] RevitCouplings, 
        Autodesk.Revit.DB.Line LineInBranchDirection);
}
