/*
 * Registers a Revit ribbon command that opens a modal location breakdown dialog. Execute builds
 * the dialog controller, tags it, passes it to ControlBindings, shows it over the Revit main
 * window, then refreshes CommandSession before returning.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.LocationArea;
using alleBex.Core.Revit.LocationArea.Forms;
using System.IO;
using System.Windows.Forms;
using Translation = alleBex.Translation;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction around Execute, so any model change
    /// must manage its own.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class LocationBreakdownCommand : CommandBase2
    {
        #region Properties
        /// <summary>
        /// The short name shown as the Revit ribbon button label.
        /// </summary>
        protected override string ButtonText => Translation.Name_LocationBreakDown;

        public override string ToolTip => Holder0332.Get(SlotHolder692.Get(), CommandTag);

        internal static string HelpLinkUrl { get; set; }

        /// <summary>
        /// Marks the dialogs this command opens.
        /// </summary>
        private static string CommandTag => nameof(LocationBreakdownCommand);

        public override string ClassName => SingletonHolder0932.Get();

        /// <summary>
        /// Embedded resource stream for the 32x32 button icon. Returns <c>null</c>
        /// when no icon is embedded.
        /// </summary>
        public override Stream IconResource => System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("torraVex.Properties.Resources.layout_32.ico");
        #endregion

        #region Virtuals
        protected override Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            LocationBreakdownManager controller = new LocationBreakdownManager();
            try
            {
                // Tagging the controller with the class name marks it as opened by this command.
                controller.Tag = CommandTag;
                // The last argument is true only when this button's label equals the development
                // breakdown label.
                ControlBindings.ShowForm(controller, this, ButtonText == Translation.Name_DevLocationBreakDown);
                // Blocks until the dialog closes; its result is not read, so the command reports
                // success however the dialog ends.
                var result = controller.ShowDialog(ActiveDocumentContext.MainWindowHandle);
                CommandSession.Refresh();
                return Result.Succeeded;
            }
            finally
            {
                // Runs even when showing the dialog throws, so the form is disposed on every path.
                controller?.Dispose();
            }
        }
        #endregion
    }
}
