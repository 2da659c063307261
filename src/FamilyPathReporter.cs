namespace alleBex
{
    internal static class FamilyPathReporter
    {
        internal static void Report(string familyPath) => LogManager.GetLogger().LogWarn(familyPath);
    }
}
