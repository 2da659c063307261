using alleBex.Core.Revit.RunAlignment;
using alleBex.Electrical.Revit.RunAlignment.Forms;

namespace alleBex
{
    internal static class PreferencesReader
    {
        /// <summary>
        /// The preferences as the settings dialog leaves them, or null when it is not confirmed.
        /// </summary>
        internal static AlignmentAndSpacingPreferences Read(AlignmentAndSpacingPreferences preferences) =>
            AlignmentSettingsDialog.ShowAlignmentSettingsDialog() ? AlignmentAndSpacingPreferences.Current : null;
    }
}
