/*
 * Declares a sealed catalog type that exposes one shared static Instance field.
 */
namespace alleBex
{
    internal sealed class SettingsCatalogB
    {
        // Members
        internal static readonly SettingsCatalogB Instance;
    }
}
