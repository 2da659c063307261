namespace alleBex
{
    /// <summary>
    /// What a placed sleeve records: its offsets and size, and the three measures taken from the
    /// placed fitting.
    /// </summary>
    internal struct DisplayRecord
    {
        public DisplayRecord(Sleeve sleeve)
            : this(sleeve, 0.0, 0.0, 0.0, 0.0, 0.0, 0.0)
        {
        }

        public DisplayRecord(Sleeve sleeve, double firstOffset, double size, double secondOffset, double firstMeasure, double secondMeasure, double thirdMeasure)
        {
            Sleeve = sleeve;
            FirstOffset = firstOffset;
            Size = size;
            SecondOffset = secondOffset;
            FirstMeasure = firstMeasure;
            SecondMeasure = secondMeasure;
            ThirdMeasure = thirdMeasure;
        }

        public Sleeve Sleeve { get; }

        public double FirstOffset { get; }

        public double Size { get; }

        public double SecondOffset { get; }

        public double FirstMeasure { get; }

        public double SecondMeasure { get; }

        public double ThirdMeasure { get; }
    }
}
