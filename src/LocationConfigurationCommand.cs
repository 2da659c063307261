/*
 * Registers a Revit ribbon command that opens a modal configuration dialog for the active
 * document. Execute passes that document to ShowConfigurationDialog, which delegates to
 * JsonDeserializer.ShowDialog typed with LocationConfigurationData, and the command reports
 * success regardless of the dialog result.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using alleBex.Core.Revit.LocationArea;
using alleBex.Core.Revit.LocationArea.Forms;
using System.IO;
using System.Windows.Forms;
using DialogResult = System.Windows.Forms.DialogResult;
using Translation = alleBex.Translation;
using System.Reflection;

namespace alleBex
{
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class LocationConfigurationCommand : CommandBase2
    {
        #region Properties
        /// <summary>
        /// The short name shown as the Revit ribbon button label.
        /// </summary>
        protected override string ButtonText => Translation.Name_LocationSet;
        public override string ToolTip => InstanceHolder503.Get();
        internal static string HelpLinkUrl { get; set; }
        public override string ClassName => SelfInstanceHolder14.Get();

        /// <summary>
        /// Embedded resource stream for the 32x32 button icon. Returns <c>null</c>
        /// when no icon is embedded.
        /// </summary>
        public override Stream IconResource => System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("torraVex.Properties.Resources.location_32.ico");
        #endregion

        #region Virtuals
        protected override Result Execute(ExternalCommandData revit, ref string message, ElementSet elements)
        {
            // The returned DialogResult is stored in args but never read, so cancelling the dialog
            // still returns Succeeded.
            var args = ShowConfigurationDialog(revit.Application.ActiveUIDocument.Document);

            return Result.Succeeded;
        }
        #endregion

        #region Privates
        /// <summary>
        /// Internal and static, so other code in the assembly can open the same dialog for any
        /// document without running the command; the dialog's result is returned unchanged.
        /// </summary>
        internal static DialogResult ShowConfigurationDialog(Document revit)
        {
            return JsonDeserializer.ShowDialog<LocationConfigurationData>(revit);
        }
        #endregion
    }
}
