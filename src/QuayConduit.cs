using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// Keeps the split button that holds the user's shortcuts.
    /// </summary>
    internal sealed class QuayConduit
    {
        private static readonly QuayConduit instance = new QuayConduit();

        internal SplitButton Button { get; private set; }

        internal static QuayConduit Invoke() => instance;

        internal void Attach(SplitButton button) => Button = button;
    }
}
