namespace alleBex.Core.Revit.HangerPlacement
{
    /// <summary>
    /// Rod sizes (Size_*), strut sizes (Small, Medium, Large) and nominal sizes in inches.
    /// </summary>
    public enum HardwareSize
    {
        Size_1_4 = 0,
        Size_3_8 = 1,
        Size_1_2 = 2,
        Small = 3,
        Medium = 4,
        Large = 5,
        _3_inch = 6,
        _4_inch = 7,
        _5_inch = 8,
    }
}
