namespace alleBex
{
    internal sealed class ScheduleEntry
    {
    }
}
