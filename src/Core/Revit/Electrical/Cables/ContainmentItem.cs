namespace alleBex.Core.Revit.Electrical.Cables
{
    /// <summary>
    /// An item of the containment a cable is laid in, and the accessory value it adds.
    /// </summary>
    internal sealed class ContainmentItem : NamedData
    {
        public string ItemValue { get; set; }

        public override string ToString() => Name;
    }
}
