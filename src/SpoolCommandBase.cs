/*
 * Abstract base for commands whose subclasses supply an element filter, title and help text, and
 * may override an empty setup hook. It exposes the document, spool configuration and several flags
 * read from StateCodes constants. It exports an assembly when a code derived from it is non-empty.
 * It also runs a dialog loop that builds a ResultValue from the form's fields.
 */
#region Namespaces

using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Spooling;
using alleBex.Core.Revit.Spooling.Forms;

#endregion

namespace alleBex
{
    internal abstract class SpoolCommandBase : CommandBase2
    {
        #region Overrides

        /// <summary>
        /// Subclasses narrow the supplied elements to those the command works on.
        /// </summary>
        protected abstract Element[] FilterElements(Element[] elements);

        protected abstract string Title { get; }

        protected abstract string HelpText { get; }

        protected virtual void Initialize(ExternalCommandData commandData)
        {
        }

        protected Document Document { get; set; }

        internal Document ActiveDocument => Document;

        protected SpoolGenerationData SpoolGenerationConfig { get; set; }

        /// <summary>
        /// Each flag is true when its StateCodes constant is nonzero.
        /// </summary>
        protected virtual bool ShowProgress => StateCodes.GetConstant(45528) != 0;
        protected override bool IsLoggingEnabled => StateCodes.GetConstant(45532) != 0;

        protected override Result CommandResult => (Result)StateCodes.GetConstant(45536);

        protected Core.Revit.SelectionFilter.SelectionFilter ElementSelectionFilter { get; private set; }

        internal void ExportAssembly(AssemblyInstance assembly)
        {
            // The code string is derived from the assembly, and export proceeds only when it is
            // non-empty.
            var envCode = EnergyAnalysisRegistry.Invoke(InstanceHolder124.Invoke(SingletonHolder9.Get(), SelfHolder0342.Invoke(assembly)));
            bool? defaultYes = default;
            if (!TextUtilities.IsEmpty(envCode))
            {
                // defaultYes starts as null and is passed by ref for resetting before the export
                // call.
                NullableBoolResetter.Reset(ref defaultYes);
                SelfHolder0053.Get(assembly, envCode, defaultYes, SelectedElementsHolder.SelectedElements);
            }
        }

        private ResultValue GetSchedulesAndDevicesDialog()
        {
            // Repeats only after an exception; the error message is shown and a fresh dialog is
            // created on the next pass.
            while (true)
            {
                var dialog = StaticHolder0125.Get(CommandData, JoinTable.Get(this));
                try
                {
                    ControlBindings.ShowForm(dialog, this, StateCodes.GetConstant(45592) != 0);

                    // Any other dialog result returns the shared ResultValueHolder.Result instead
                    // of a new value.
                    if ((int)InstanceHolder03110.Invoke(dialog, ActiveDocumentContext.MainWindowHandle) != StateCodes.GetConstant(45596))
                        return ResultValueHolder.Result;

                    try
                    {
                        var retDialog = new ResultValue(dialog.ComponentSchedules, dialog.Devices,
                            dialog.FileName, dialog.FullFilePath, dialog.SaveLocation);
                        retDialog.SetupComponentSchedules(StaticHolder335.Get(this), MessageIcons.Value);
                        return retDialog;
                    }
                    catch (Exception ex)
                    {
                        MessageDialog.Show(ExceptionDetails.Invoke(ex), MessageIcons.Value);
                    }
                }
                finally
                {
                    // Runs on every exit path, so each dialog is disposed before returning or
                    // retrying.
                    dialog?.Dispose();
                }
            }
        }

        #endregion
    }
}
