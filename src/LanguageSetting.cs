using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class LanguageSetting
    {
        private static readonly SessionProperty<ApplicationBase.Languages> setting = new SessionProperty<ApplicationBase.Languages>(nameof(LanguageSetting));

        internal static SessionProperty<ApplicationBase.Languages> Get() => setting;
    }
}
