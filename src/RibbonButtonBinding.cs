/*
 * Ties a Revit ribbon button to an action. A click on its Windows counterpart queues a labelled
 * request on ExternalEventQueue, and when that request runs it invokes the current Action through
 * RetryHelper.
 */
namespace alleBex {
    using System;

    internal sealed class RibbonButtonBinding {
        public RibbonButtonBinding(Autodesk.Revit.UI.RibbonButton ribbonButton, Action eventAction) {
            this.RevitButton = ribbonButton;
            this.WindowsButton = ribbonButton.ToWindowsButton();
            this.WindowsButton.CommandHandler = new ActionExternalCommand(this.OnButtonClicked);
            this.Action = eventAction;
        }

        public Autodesk.Revit.UI.RibbonButton RevitButton { get; }

        public Autodesk.Windows.RibbonButton WindowsButton { get; }

        /// <summary>
        /// This is settable and read only when a queued request runs, so replacing it changes what
        /// later clicks execute.
        /// </summary>
        public Action Action { get; set; }

        private void OnButtonClicked() {
            ExternalEventQueue.Instance.Enqueue(ResourceStrings.GetString(1754) + this.RevitButton.ItemText + ResourceStrings.GetString(227404), this.RunAction);
        }

        private void RunAction() {
            RetryHelper.TryWithRetry(this.Action, null, null, StateCodes.GetConstant(49856), StateCodes.GetConstant(49860));
        }
    }
}
