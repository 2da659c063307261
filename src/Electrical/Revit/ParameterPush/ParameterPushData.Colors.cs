using System;

namespace alleBex.Electrical.Revit.ParameterPush
{
    public partial class ParameterPushData
    {
        /// <summary>
        /// The colour each system's runs are shown in.
        /// </summary>
        public SystemColorData[] SystemColors { get; set; } = Array.Empty<SystemColorData>();
    }
}
