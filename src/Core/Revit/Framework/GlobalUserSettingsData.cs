using System;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// The add-in's user settings.
    /// </summary>
    [Serializable]
    internal sealed class GlobalUserSettingsData : GlobalUserSettingsDataBase
    {
        public SheetSettingsData SheetSettings { get; set; } = new SheetSettingsData();

        public int ParameterSyncMainIndex { get; set; }

        public bool ParameterSyncRunOnDocumentOpen { get; set; }
    }
}
