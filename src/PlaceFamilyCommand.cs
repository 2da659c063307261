using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.ExternalCommand;

namespace alleBex
{
    /// <summary>
    /// Loads a family from the extension folder and prompts the user to place it.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.Regeneration(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    internal sealed class PlaceFamilyCommand : CommandBase2
    {
        private static string s_helpLinkUrl;

        protected override string ButtonText => Resources.PlaceFamilyCommand_ButtonText;

        public override string ToolTip => Resources.PlaceFamilyCommand_ToolTip;

        internal static string HelpLinkUrl { get => s_helpLinkUrl; set => s_helpLinkUrl = value; }

        protected override string LongDescription => Resources.PlaceFamilyCommand_LongDescription;

        public override Stream IconResource => Resources.Ribbon.GetAssemblyEmbeddedResourceStream(resourceName: "GenerateSheetCommand_32.png");

        /// <summary>
        /// Executes the specified command data.
        /// </summary>
        /// <param name="commandData">The command data.</param>
        /// <param name="message">The message.</param>
        /// <param name="elements">The elements.</param>
        /// <returns>
        /// Result
        /// </returns>
        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Get the UI document and document from the command data.
            var uiDocument = commandData.Application.ActiveUIDocument;
            var document = uiDocument.Document;

            // Load the family from the extension folder.
            var familyPath = Path.Combine(ActiveDocumentContext.ExtensionFolderPath, "", "", "");
            var family = document.GetOrLoadFamily("", familyPath, false, FamilyLoadOptionsHolder.FamilyLoadOptions);
            // Only the family's first type is placed. First() throws when the family has no types.
            var symbol = (FamilySymbol)document.GetElement(family.GetFamilySymbolIds().First());

            // Prompt the user to place an instance of the family.
            try
            {
                // Revit does not open a transaction for this command, which this prompt needs
                // because it cannot run inside an open one. The user can place instances until
                // cancelling. Cancelling raises OperationCanceledException, which is caught below
                // so the command still returns success.
                uiDocument.PromptForFamilyInstancePlacement(symbol);
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                // This exception is thrown if the user cancels the placement.
                // Ignore it and continue execution.
            }

            // Return a successful result.
            return Result.Succeeded;
        }

    }
}
