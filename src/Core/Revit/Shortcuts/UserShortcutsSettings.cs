using System;

namespace alleBex.Core.Revit.Shortcuts
{
    /// <summary>
    /// The user's own ribbon buttons, as the shortcuts settings dialog edits them.
    /// </summary>
    internal sealed class UserShortcutsSettings
    {
        internal static UserShortcutsSettings Default { get; } = new UserShortcutsSettings();

        internal UserShortcut[] Shortcuts { get; set; } = Array.Empty<UserShortcut>();
    }
}
