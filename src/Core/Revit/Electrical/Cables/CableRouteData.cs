namespace alleBex.Core.Revit.Electrical.Cables
{
    /// <summary>
    /// The way a cable is routed, by the code name the capacity tables know it by.
    /// </summary>
    internal sealed class CableRouteData
    {
        public string CodeName { get; set; }

        public override string ToString() => CodeName;
    }
}
