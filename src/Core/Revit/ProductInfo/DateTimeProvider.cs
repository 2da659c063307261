using System;

namespace alleBex.Core.Revit.ProductInfo
{
    internal sealed class DateTimeProvider
    {
        internal static DateTimeProvider Current { get; } = new DateTimeProvider();

        /// <summary>
        /// The time notifications were last checked, kept with the notification settings.
        /// </summary>
        internal DateTime LastCheckTime => SettingsProvider.Current.Notifications.LastCheckTime;
    }
}
