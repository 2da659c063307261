/*
 * Declares a sealed catalog type that exposes one shared static Instance field.
 */
namespace alleBex
{
    internal sealed class SettingsCatalogC
    {
        // Members
        internal static readonly SettingsCatalogC Instance;
    }
}
