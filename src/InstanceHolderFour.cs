namespace alleBex
{
    internal static class InstanceHolderFour
    {
        internal static void Invoke(bool value) => ActiveDocumentContext.IsCurrentlyPerformingWorksharingSync = value;
    }
}
