using System;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// The splitter position of one named split container on a saved form.
    /// </summary>
    [Serializable]
    public class SplitContainerControlData
    {
        public string Name { get; set; }

        public int SplitterPosition { get; set; }
    }
}
