namespace alleBex
{
    /// <summary>
    /// The sleeve a user asked for by hand, used where no sleeve rule applies.
    /// </summary>
    internal sealed class ManualSleeveParameters
    {
        public string FamilyName { get; set; }

        public string TypeName { get; set; }

        public double Size { get; set; }

        public double FirstOffset { get; set; }

        public double SecondOffset { get; set; }

        public bool DrawOutline { get; set; }
    }
}
