/*
 * Declares a sealed catalog type that exposes one shared static Instance field.
 */
namespace alleBex
{
    internal sealed class SettingsCatalogA
    {
        // Members
        internal static readonly SettingsCatalogA Instance;
    }
}
