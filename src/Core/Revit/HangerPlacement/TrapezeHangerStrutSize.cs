namespace alleBex.Core.Revit.HangerPlacement
{
    public enum TrapezeHangerStrutSize
    {
        Size_7_8,
        Size_1_5_8,
        Size_2_7_16,
        Size_3_1_4
    }
}
