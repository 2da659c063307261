using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.Settings
{
    /// <summary>
    /// One project parameter and the features that show it.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class ProjectParameterData
    {
        public string ParameterName { get; set; }

        public bool ShowInSpoolManager { get; set; }

        public bool ShowInLocationBreakdown { get; set; }
    }
}
