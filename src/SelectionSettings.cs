using System.Drawing;

namespace alleBex
{
    /// <summary>
    /// The settings of the user's element selection.
    /// </summary>
    internal sealed class SelectionSettings
    {
        internal static SelectionSettings Current { get; } = new SelectionSettings();

        /// <summary>
        /// The colour the selected elements are shown in while a selection runs.
        /// </summary>
        internal Color HighlightColor => ControlBindings.HighlightColor;
    }
}
