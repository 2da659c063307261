namespace alleBex.Core.Revit.RunAlignment
{
    public enum AlignmentType
    {
        ALIGN_TOP = 0,
        ALIGN_BOTTOM = 1,
    }
}
