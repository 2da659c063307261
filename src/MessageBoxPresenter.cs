namespace alleBex
{
    internal static class MessageBoxPresenter
    {
        internal static void ShowWarning(string text, string caption) => MessageDialog.ShowWarning(text, caption);

        internal static void ShowError(string text, string caption) => MessageDialog.ShowError(text, caption);
    }
}
