// The language resource texts are in no file of the project: every one yields the empty string.
namespace torraVex.Resources.Language
{
    internal static class LocalizeEn
    {
        internal static class Resource
        {
            internal static string settings_saveToActivate => "";

            internal static string settingsElectrical_structuralFraming => "";
        }
    }
}
