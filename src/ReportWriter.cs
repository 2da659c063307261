namespace alleBex
{
    internal sealed class ReportWriter
    {
    }
}
