namespace alleBex
{
    internal sealed class SettingsCatalogD
    {
        // Members
        internal static readonly SettingsCatalogD Instance;
    }
}
