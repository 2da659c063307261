/*
 * Adapts a parameterless delegate to WPF's ICommand so it can act as a ribbon button's command
 * handler, and also derives from CommandBase2 with fixed text and availability. Execute invokes
 * the stored delegate, and ExecuteCommand ignores it.
 */
namespace alleBex {
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI;
    using System;
    using System.IO;
    using System.Windows.Input;

    [Transaction(TransactionMode.Manual), Regeneration(RegenerationOption.Manual)]
    internal sealed class ActionExternalCommand : CommandBase2, ICommand {
        private readonly Action Action;

        public ActionExternalCommand(Action eventAction) {
            this.Action = eventAction;
        }

        public ActionExternalCommand() {
        }

        /// <summary>
        /// CanExecute never changes, so subscriptions are discarded and the event is never raised.
        /// </summary>
        public event EventHandler CanExecuteChanged {
            add { }
            remove { }
        }

        public bool CanExecute(object parameter) => 
            true;

        /// <summary>
        /// This needs an instance built with a delegate, because the parameterless constructor
        /// leaves Action null.
        /// </summary>
        public void Execute(object parameter) {
            this.Action();
        }

        protected override string ButtonText =>
            ResourceStrings.GetString(80137);

        protected override string LongDescription =>
            null;

        public override string HelpUrl =>
            null;

        public override Stream IconResource =>
            null;

        protected override bool IsAvailable =>
            true;

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements) =>
            (Result) StateCodes.GetConstant(49876);
    }
}
