/*
 * Defines a Revit external command whose button text, tooltip, display name and icon stream all
 * come from lookups. When run, it passes the command data through a chain of getters, shows a
 * dialog for BendFamilyConfigurationData, and returns a Result cast from a looked-up constant.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using System.Windows.Forms;
using alleBex.Electrical.Revit.SystemFamilies;

namespace alleBex
{
    /// <summary>
    /// With manual transaction mode, Revit opens no transaction for this command, so any model
    /// change must start its own.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class BendFamilyCommand2 : CommandBase2
    {
        protected override string ButtonText => SentinelHolder028.GetValue();
        public override string ToolTip => ToolTipTextHolder.GetValue();
        public override string DisplayName => ResourceStrings.GetString(254771);

        public override System.IO.Stream IconResource => ResourceLoader2.LoadStream(IconResourceNames.GetValue(), ResourceStrings.GetString(254884));

        protected override Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            DialogResult dialogResult = JsonDeserializer.ShowDialog<BendFamilyConfigurationData>(SelfHolder063.Get(SelfHolder0123.Get(InstanceHolder01811.Get(commandData))));
            return (Result)StateCodes.GetConstant(53552);
        }
    }
}
