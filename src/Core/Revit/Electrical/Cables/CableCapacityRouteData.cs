namespace alleBex.Core.Revit.Electrical.Cables
{
    /// <summary>
    /// A route of a capacity table, by its code name, and the reference of the table it comes from.
    /// </summary>
    internal sealed class CableCapacityRouteData : NamedData
    {
        public string Reference { get; set; }
    }
}
