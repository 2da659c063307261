namespace alleBex.Core.Revit.Electrical.Cables
{
    /// <summary>
    /// An entry of a conductor table, found by its name.
    /// </summary>
    internal abstract class NamedData
    {
        public string Name { get; set; }
    }
}
