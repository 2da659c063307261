using System;
using DevExpress.XtraEditors;
using Autodesk.Revit.UI;

namespace alleBex.Core.Revit.Spooling.Forms
{
    /// <summary>
    /// Stands for the dialog that asks which component schedules and devices a spool export takes, and
    /// the file it writes. A form with no controls: it asks nothing, and its properties keep their
    /// defaults; the first commit holds no code for its controls.
    /// </summary>
    internal sealed class SchedulesAndDevicesDialog : XtraForm
    {
        internal SchedulesAndDevicesDialog(ExternalCommandData commandData, string title)
        {
            CommandData = commandData;
            Text = title;
        }

        internal ExternalCommandData CommandData { get; }

        internal string[] ComponentSchedules { get; set; } = Array.Empty<string>();

        internal string[] Devices { get; set; } = Array.Empty<string>();

        internal string FileName { get; set; }

        internal string FullFilePath { get; set; }

        internal string SaveLocation { get; set; }
    }
}
