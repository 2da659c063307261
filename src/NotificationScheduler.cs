/*
 * Polls the foresite service for notifications on a background task, throttled by a next-check
 * time and a running-check flag. It shows popups for notifications newer than the last seen
 * timestamp that the settings admit, then updates the icon and tooltip of every button in
 * RibbonButtons with a count. State shared between calls lives in App.FlexValues, and all UI work
 * is queued through App.UiEvent rather than done on the worker thread.
 */
using Autodesk.Revit.UI;
using alleBex.Core.Revit.ForesiteApi.Responses;
using alleBex.Core.Revit.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;

namespace alleBex;

/// <summary>
/// Keeps scheduler state other than the running-check count in App.FlexValues under fixed keys
/// instead of static fields, so each reader of a key sees what the last writer stored.
/// </summary>
internal static class NotificationScheduler
{
    private const string TaskGuid = "9DC6EF7E-D863-BF7D-D2A0-BE31981E4082";
    internal const double RefreshIntervalSeconds = 5;
    private const string ShortcutsGuid = "3B63947C-6025-84A6-4C46-E9C1E8E8B3B7";
    private const string Publisher = "7D31B795-3806-C391-2841-D6C197296380";
    private const string TaskScheduler = "567156F6-4AE6-98E1-40AC-C1D494A90F83";
    /// <summary>
    /// Zero when idle. The throttled path claims it by swapping 0 for 1, and every task decrements
    /// it in finally.
    /// </summary>
    private static int _runningChecks;

    internal static List<PushButton> RibbonButtons
    {
        get
        {
            List<PushButton>? buttons = App.FlexValues.Get<List<PushButton>>(TaskScheduler);

            // On first read an empty list is created and stored, so later reads return the same
            // instance and added buttons persist.
            if (buttons == null)
            {
                buttons = [];
                App.FlexValues.Set(TaskScheduler, buttons);
            }

            return buttons;
        }
    }

    /// <summary>
    /// When nothing is stored this returns a time 20 seconds in the past, so the first check is due
    /// at once.
    /// </summary>
    private static DateTime _nextCheckDate { get => App.FlexValues.Get<DateTime?>(TaskGuid) ?? DateTime.Now.AddSeconds(-20); set => App.FlexValues.Set(TaskGuid, value); }

    internal static DateTime LastNotificationTime
    {
        // With the MinValue default, every fetched notification counts as new on the first run.
        get => App.FlexValues.Get<DateTime?>(ShortcutsGuid) is { } x ? x : DateTime.MinValue;
        private set => App.FlexValues.Set(ShortcutsGuid, value);
    }

    internal static (double RefreshInterval, bool AreNotificationsEnabled, bool IsTargetSelected, bool IsFollowSelected, DateTime LastChecked) NotificationSettings
    {
        get
        {
            // With no stored settings, the interval defaults to 5 seconds and every flag is false.
            return App.FlexValues.Get<(double, bool, bool, bool, DateTime)?>(Publisher)
                ?? (
                    RefreshIntervalSeconds,
                    false,
                    false,
                    false,
                    DateTime.MinValue
                );
        }
        set => App.FlexValues.Set(Publisher, value);
    }

    internal static void RunNotificationCheck(bool throwOnFailure = false)
    {
        if (!throwOnFailure)
        {
            // Wait until the next check is due, to avoid
            // flooding the foresite API.
            if (DateTime.Now < _nextCheckDate || Interlocked.CompareExchange(ref _runningChecks, 1, 0) != 0)
            {
                return;
            }
        }
        else
        {
            // The throwing path ignores timing and any running check; the increment balances the
            // decrement in finally.
            Interlocked.Increment(ref _runningChecks);
        }

        Task task = Task.Run(() =>
        {
            try
            {
                Notification[] allNotifications = ForesiteClient.GetNotifications();
                DateTime lastChecked             = DateTime.Now;
                (double RefreshInterval, bool AreNotificationsEnabled, bool IsTargetSelected, bool IsFollowSelected, DateTime LastChecked) config = NotificationSettings;
                // The interval has a floor of RefreshIntervalSeconds: a configured 2 gives 5
                // seconds, and 30 gives 30.
                _nextCheckDate = lastChecked.AddSeconds(Math.Max(config.RefreshInterval, RefreshIntervalSeconds));

                List<Notification> newNotifications = [];

                // Notifications are handled in ascending order, so LastNotificationTime ends at
                // the newest one. Filtered-out ones still advance it, so they are never shown
                // later.
                foreach (Notification notification in allNotifications
                                                     .Where(o => o.Timestamp > LastNotificationTime)
                                                     .OrderBy(o => o.Timestamp))
                {
                    // Showing a notification needs IsTargetSelected, plus either IsFollowSelected
                    // or a notification meant for all users.
                    if (NotificationSettings.IsTargetSelected && (NotificationSettings.IsFollowSelected || notification.IsForAllUsers))
                    {
                        newNotifications.Add(notification);
                    }

                    LastNotificationTime = notification.Timestamp;
                }

                if (newNotifications.Any())
                {
                    App.UiEvent.EnqueueTask("ShortcutRepository", () =>
                    {
                        Assembly assembly         = Assembly.GetExecutingAssembly();
                        string   resourceLocation = $"{assembly.GetName().Name}.Resources.Notifications.png";
                        Bitmap   icon             = DataStore.ToBitmap(DataStore.GetResource(assembly, resourceLocation));

                        // Show a popup.
                        newNotifications.ForEach(notification =>
                            NotificationPopup.Show(string.Format(StringsRevit.NotificationsUrl, ForesiteClient.ServiceUrl), notification.Message, OpenHelpLink, icon, 10));
                    });
                }

                // This counts all fetched notifications, not only new ones, when
                // AreNotificationsEnabled is set; otherwise it counts only those for all users.
                // For example, 3 fetched with one for all users and the flag off gives 1.
                int newCount = allNotifications.Count(o => NotificationSettings.AreNotificationsEnabled || o.IsForAllUsers);

                App.UiEvent.EnqueueTask("ShortcutRepository", () =>
                {
                    Assembly    assembly         = Assembly.GetExecutingAssembly();
                    // The alert icon is used whenever the count is nonzero.
                    string      resourceLocation = newCount != 0
                        ? $"{assembly.GetName().Name}.Resources.NotificationsAlert.png"
                        : $"{assembly.GetName().Name}.Resources.Notifications.png";
                    BitmapFrame iconToSet        = BitmapFrame.Create(DataStore.GetResource(assembly, resourceLocation));

                    foreach (PushButton button in RibbonButtons)
                    {
                        button.LargeImage                      = iconToSet;
                        button.Image                           = iconToSet;
                        button.ToolTip                         = string.Format(StringsRevit.Tooltip_Notifications, newCount);
                    }
                });
            }
            catch (Exception ex)
            {
                // After a failure the retry comes after half the configured interval, for example
                // 2.5 seconds for 5, with no 5-second floor.
                _nextCheckDate = DateTime.Now.AddSeconds(NotificationSettings.RefreshInterval / 2d);

                App.Logger?.Log("Notification check failed.");

                string message = ForesiteClient.FormatException(ex);

                // Only the throwing path rethrows, with a localized prefix; otherwise the error is
                // logged and swallowed.
                if (throwOnFailure)
                {
                    throw new Exception(string.Concat(StringsRevit.NotifyCheckError, "\n", message));
                }
            }
            finally
            {
                Interlocked.Decrement(ref _runningChecks);
            }
        });

        if (throwOnFailure)
        {
            // Blocking here lets the task's exception reach the caller through Wait.
            task.Wait();
        }
    }

    /// <summary>
    /// This is the popup callback; it runs HelpLinkOpener with null command data and element set.
    /// </summary>
    private static void OpenHelpLink()
    {
        string message = string.Empty;
        new HelpLinkOpener().Execute(null, ref message, null);
    }
}
