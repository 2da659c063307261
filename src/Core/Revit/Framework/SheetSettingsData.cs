using System;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// The user's choices for generated sheets.
    /// </summary>
    [Serializable]
    internal sealed class SheetSettingsData
    {
        /// <summary>
        /// Whether generated sheets are opened.
        /// </summary>
        public bool OpenSheets { get; set; }
    }
}
