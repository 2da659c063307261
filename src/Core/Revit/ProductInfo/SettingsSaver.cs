using System;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.ProductInfo
{
    internal static class SettingsSaver
    {
        internal static void SerializeConfiguration() => ApplicationBase.Update();

        /// <summary>
        /// The notification service client (NotificationScheduler, ForesiteClient) is not part of
        /// the build, so a check cannot run.
        /// </summary>
        internal static void CheckForNotifications(bool throwOnFailure) => throw new NotSupportedException(StringsRevit.NotifyCheckError);
    }
}
