// Stand-in for PowerShell's System.Management.Automation: only the members this add-in calls.
namespace System.Management.Automation
{
    public sealed class PowerShell
    {
    }

    public class ParseException : Exception
    {
    }
}
