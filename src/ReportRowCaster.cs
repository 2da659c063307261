namespace alleBex
{
    internal static class ReportRowCaster
    {
        internal static PushSource TryAsReportRow(WireSegment segment) => segment as PushSource;
    }
}
