using System;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// Where one form was last shown, keyed by the form's name and caption.
    /// </summary>
    [Serializable]
    public class UserFormConfigurationData
    {
        public string Name { get; set; }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public bool IsMaximized { get; set; }

        public SplitContainerControlData[] SplitContainers { get; set; } = new SplitContainerControlData[0];
    }
}
