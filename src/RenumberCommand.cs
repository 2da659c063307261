/*
 * Defines a Revit external command that opens the renumber configuration dialog for the document
 * reached from the command data. Its button text, tooltip, class name and icon stream come from
 * helper calls and embedded resources.
 */
using System.IO;
using System.Windows.Forms;
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    /// <summary>
    /// In manual transaction mode Revit opens no transaction for the command, so any model change
    /// has to manage its own.
    /// </summary>
    [Autodesk.Revit.Attributes.TransactionAttribute(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    [Autodesk.Revit.Attributes.RegenerationAttribute(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    internal sealed class RenumberCommand : CommandBase2
    {
        private static string helpLinkUrl;

        protected override string ButtonText
        {
            get
            {
                return StaticHolder11711.Invoke();
            }
        }

        public override string ToolTip
        {
            get
            {
                return InstanceHolder0316.Invoke();
            }
        }

        internal static string HelpLinkUrl
        {
            get
            {
                return RenumberCommand.helpLinkUrl;
            }

            set
            {
                RenumberCommand.helpLinkUrl = value;
            }
        }
        public override string ClassName
        {
            get
            {
                return AmberMeadow.Invoke();
            }
        }

        public override Stream IconResource
        {
            get
            {
                // The icon is read as a stream from an embedded resource named by two lookups.
                return ResourceLoader2.GetStream(IconResourceNames.Invoke(), ResourceStrings.GetString(82965));
            }
        }

        protected override Autodesk.Revit.UI.Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            DialogResult dialogResult = JsonDeserializer.ShowDialog<RenumberConfigurationData>(SelfHolder063.Run(SelfHolder0123.Run(InstanceHolder01811.Run(commandData))));
            // The Result returned is a StateCodes constant, so it does not depend on how the
            // dialog closes.
            return (Autodesk.Revit.UI.Result)StateCodes.GetConstant(15340);
        }
    }
}
