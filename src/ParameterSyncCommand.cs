/*
 * Defines a Revit external command that takes its button text, description and tooltip from
 * delegates invoked on each read and loads its icon from an embedded resource. On execution it
 * passes the command data through a chain of getters into a modal ParameterSyncData dialog and
 * reports success whatever the dialog returns.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.CommandAvailability;
using alleBex.Core.Revit.ParameterSync;
using alleBex.Core.Revit.ParameterSync.Forms;
using alleBex.Properties;

namespace alleBex
{
    [Regeneration(RegenerationOption.Manual)]

    [Transaction(TransactionMode.Manual)]
    internal sealed class ParameterSyncCommand : CommandBase2
    {
        protected override string ButtonText
        {
            get { return SingletonHolder1162.Invoke(); }
        }

        protected override string LongDescription
        {
            get { return TaskScheduler4.Invoke(); }
        }

        internal static string HelpLinkUrl { get; set; }

        public override string ToolTip
        {
            get { return HollyHolder.Invoke(); }
        }

        public override Stream IconResource
        {
            get
            {
                // Each read opens a new stream, and it is null when no embedded resource has
                // exactly this name.
                return Assembly.GetExecutingAssembly().GetManifestResourceStream("alleBex.Resources.ParameterSync.ico");
            }
        }

        protected override Result Execute(ExternalCommandData commandData, ref string message,
                                                                    ElementSet elements)
        {
            NutmegHolder.Invoke(this);

            var result = JsonDeserializer.ShowDialog<ParameterSyncData>(
                SelfHolder063.Get(SelfHolder0123.Get(InstanceHolder01811.Get(commandData))));

            return Result.Succeeded;
        }
    }
}
