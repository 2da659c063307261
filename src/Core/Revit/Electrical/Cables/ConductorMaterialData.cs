namespace alleBex.Core.Revit.Electrical.Cables
{
    /// <summary>
    /// A conductor material of the conductor library, such as copper or aluminium.
    /// </summary>
    internal sealed class ConductorMaterialData : NamedData
    {
    }
}
