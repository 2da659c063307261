namespace alleBex.Core.Revit.AssignLevel
{
    /// <summary>
    /// How an element's level is chosen when its level and offset are updated. The code compares
    /// it by number only and names no member.
    /// </summary>
    internal enum AssignLevelSelectionOptions
    {
    }
}
