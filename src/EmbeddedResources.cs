namespace alleBex
{
    /// <summary>
    /// Names of the icons embedded in the add-in; a name that is not embedded yields no stream.
    /// </summary>
    internal static class EmbeddedResources
    {
        internal static readonly string WorksetManager_256x256 = string.Concat(typeof(EmbeddedResources).FullName, ".", nameof(WorksetManager_256x256));

        internal static readonly string MacroExecutionManager_256x256 = string.Concat(typeof(EmbeddedResources).FullName, ".", nameof(MacroExecutionManager_256x256));
    }
}
