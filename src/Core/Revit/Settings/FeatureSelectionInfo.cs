using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.Settings
{
    /// <summary>
    /// The selection filter saved for one feature, in its serialized form.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class FeatureSelectionInfo
    {
        public SelectionConfigurationFeatures Feature { get; set; }

        public string SerializedSelectionFilter { get; set; }
    }
}
