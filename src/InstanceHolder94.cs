namespace alleBex
{
    internal static class InstanceHolder94
    {
        internal static void Invoke(string versionBuild) => ActiveDocumentContext.RevitVersionBuild = versionBuild;
    }
}
