namespace alleBex.Core.Revit.Shortcuts
{
    public class UserShortcut
    {
    }
}
