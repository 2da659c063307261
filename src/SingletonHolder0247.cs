namespace alleBex
{
    internal static class SingletonHolder0247
    {
        internal static ReportingApplication.DelegateCache Get() => new ReportingApplication.DelegateCache();
    }
}
