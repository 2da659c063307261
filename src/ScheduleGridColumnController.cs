namespace alleBex
{
    internal sealed class ScheduleGridColumnController
    {
    }
}
