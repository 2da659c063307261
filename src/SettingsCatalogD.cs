/*
 * Declares a sealed type with a static Instance field, whose Call method returns a new empty
 * PushSource list each time.
 */
namespace alleBex
{
    internal sealed class SettingsCatalogD
    {
        // Members
        internal static readonly SettingsCatalogD Instance;

        internal static System.Collections.Generic.List<PushSource> Call() => new System.Collections.Generic.List<PushSource>();
    }
}
