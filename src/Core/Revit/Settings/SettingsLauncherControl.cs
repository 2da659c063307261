using System.Collections.Generic;
using Autodesk.Revit.UI;

namespace alleBex.Core.Revit.Settings
{
    /// <summary>
    /// Keeps the buttons of the settings split button.
    /// </summary>
    internal sealed class SettingsLauncherControl
    {
        internal List<PushButton> Buttons { get; } = new List<PushButton>();

        internal void RegisterButtons(PushButton[] buttons) => Buttons.AddRange(buttons);
    }
}
