/*
 * A Revit external command that supplies its button label, tooltip and icon, and when run reads
 * settings text from the active document and deserializes it as EstimatePointLoadsSettingsData.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.HangerPlacement;
using System.IO;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction for this command, so any model
    /// change would need one opened in code.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class ToolCommand5 : CommandBase2
    {
        protected override string ButtonText
        {
            // The label is a binding expression that pairs a key with ToolCommand6's resource
            // path; a new ToolCommand6 is created on each read.
            get => BindingExpressionBuilder.Build(ButtonKeys.Get(), new ToolCommand6().ResourcePath);
        }

        public override string ToolTip
        {
            get => BindingExpressionBuilder.Build(ToolTipKeys.Get(), new ToolCommand6().ResourcePath);
        }

        public static string HelpLinkUrl { get; set; }

        public override string ClassName => ClassNames.Get();

        public override Stream IconResource
        {
            get
            {
                return ResourceLoader2.LoadStream(IconResourceNames.Get(), ResourceStrings.Get(176430));
            }
        }

        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Command data leads to the document, which leads to its stored settings string, which
            // is then deserialized.
            JsonDeserializer.Deserialize<EstimatePointLoadsSettingsData>(ElementSettingsReader.Read(DocumentAccessor.Get(CommandDataAccessor.Get(commandData))));
            // The returned Result is an integer from StateCodes cast to the enum.
            return (Result)StateCodes.Get(36928);
        }
    }
}
