/*
 * A command button whose Execute only posts a built-in Revit command, chosen by a StateCodes
 * constant, and returns a status from another constant. The remaining members supply its text,
 * tooltip, images and class name.
 */
using System.IO;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;

namespace alleBex
{
    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(RegenerationOption.Manual)]
    internal sealed class PostCommandButton : CommandBase2
    {
        /// <summary>
        /// Static, so all instances share one value, read and written only through HelpLinkUrl.
        /// </summary>
        private static string helpLinkUrl;

        protected override string ButtonText => SingletonHolder1109.Get();

        public override string ToolTip => Holder0253.Get();

        protected override System.IO.Stream LargeImage =>
            ResourceLoader2.GetStream(IconResourceNames.Get(), ResourceStrings.GetString(116256));

        internal static string HelpLinkUrl
        {
            get { return helpLinkUrl; }
            set { helpLinkUrl = value; }
        }

        public override string ClassName => StaticHolder0972.Get();

        public override System.IO.Stream IconResource =>
            ResourceLoader2.GetStream(IconResourceNames.Get(), ResourceStrings.GetString(116319));

        /// <summary>
        /// Posts a built-in Revit command.
        /// </summary>
        protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The postable command comes from constant 24296. The same lookup-and-post pattern
            // appears in PlaneFacePickCommand's error handler.
            SlotHolder662.Invoke(InstanceHolder01811.Invoke(commandData),
                PostableCommandLookup.Get((PostableCommand)StateCodes.GetConstant(24296)));

            return (Result)StateCodes.GetConstant(24300);
        }
    }
}
