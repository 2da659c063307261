using System;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// What the schedules and devices dialog hands back: the component schedules and devices of
    /// a spool export and the file it writes.
    /// </summary>
    internal sealed class ResultValue
    {
        internal ResultValue(string[] componentSchedules, string[] devices, string fileName, string fullFilePath, string saveLocation)
        {
            ComponentSchedules = componentSchedules;
            Devices = devices;
            FileName = fileName;
            FullFilePath = fullFilePath;
            SaveLocation = saveLocation;
        }

        internal string[] ComponentSchedules { get; }

        internal string[] Devices { get; }

        internal string FileName { get; }

        internal string FullFilePath { get; }

        internal string SaveLocation { get; }

        internal ViewSchedule[] Schedules { get; private set; } = Array.Empty<ViewSchedule>();

        /// <summary>
        /// Finds the document's schedules of the chosen names; a name the document lacks throws,
        /// with the name and the caption as its message.
        /// </summary>
        internal void SetupComponentSchedules(Document document, string caption)
        {
            ViewSchedule[] schedules = new FilteredElementCollector(document).OfClass(typeof(ViewSchedule)).Cast<ViewSchedule>().ToArray();
            Schedules = ComponentSchedules.Select(name => schedules.FirstOrDefault(schedule => schedule.Name == name)
                ?? throw new InvalidOperationException(caption + name)).ToArray();
        }
    }
}
