namespace alleBex
{
    /// <summary>
    /// Spacing of conduits laid side by side, in the document's units.
    /// </summary>
    internal sealed class UnitConverter
    {
        public UnitConverter(UnitContext units, double spacing, double tolerance)
        {
            Units = units;
            Spacing = spacing;
            Tolerance = tolerance;
        }

        internal UnitContext Units { get; }

        internal double Spacing { get; }

        internal double Tolerance { get; }

        /// <summary>
        /// The distance between the centres of two neighbouring conduits of the given kinds.
        /// </summary>
        internal double GetOffset(PushValue first, PushValue second) => Spacing + Tolerance;
    }
}
