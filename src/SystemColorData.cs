using System;
using System.Drawing;

namespace alleBex
{
    /// <summary>
    /// The colour the runs of one system are shown in.
    /// </summary>
    [Serializable]
    public sealed class SystemColorData
    {
        public string Name { get; set; }

        public Color Color { get; set; }
    }
}
