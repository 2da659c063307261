/*
 * Holds the wait-dialog options: two timer intervals in milliseconds, used by RevitCommandBase,
 * and a flag that skips building the full dialog.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using DevExpress.Data.Mask;

namespace alleBex.Core.Revit.UI
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class HotKeySettings
    {
        public int FirstKeyListenTime { get; set; } = StateCodes.GetConstant(28720);

        public int SubsequentKeyListenTime { get; set; } = StateCodes.GetConstant(28724);
        /// <summary>
        /// XmlSerializer collects child elements that match no property here instead of dropping
        /// them.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] UnmappedElements { get; set; }

        public bool SuppressDialog { get; set; }
    }
}
