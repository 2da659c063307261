/*
 * Describes a ribbon command only through its button text, long description, tooltip and icon,
 * each looked up from holder or resource helpers whenever the property is read.
 */
using System.IO;
using Autodesk.Revit.Attributes;

namespace alleBex
{
    /// <summary>
    /// Ribbon button with its text, tooltip and icon.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class RibbonButtonApplication : CommandBase2
    {
        /// <summary>
        /// Static, so one help link is shared across every instance; it stays null until something
        /// assigns HelpLinkUrl.
        /// </summary>
        private static string helpLinkUrl;

        protected override string ButtonText => MesaHolder2.GetString();
        protected override string LongDescription => SelfHolder0743.GetString();

        internal static string HelpLinkUrl
        {
            get
            {
                return helpLinkUrl;
            }
            set
            {
                helpLinkUrl = value;
            }
        }

        public override string ToolTip => StateHolder0122.GetString();

        public override Stream IconResource
        {
            get
            {
                // Calls the loader again on each read rather than caching a stream.
                return ResourceLoader2.GetEmbeddedFilestream(IconResourceNames.GetString(), ResourceStrings.Get(154114));
            }
        }
    }
}
