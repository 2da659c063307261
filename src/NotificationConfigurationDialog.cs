using alleBex.Core.Revit.ProductInfo.Forms;

namespace alleBex
{
    internal static class NotificationConfigurationDialog
    {
        internal static bool ShowAndGetResult() => NotificationsConfigurationDialog.AllebexShowForm();
    }
}
