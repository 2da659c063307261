/*
 * Carries two flags on top of the shared project-parameter record, read by the electrical
 * configuration as the conduit-run and cable schedule filters, and can be serialized with that
 * configuration.
 */
using System;
using System.ComponentModel;
using alleBex.Core.Revit.Settings;

namespace alleBex.Electrical.Revit.Settings
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class ElectricalProjectParameterData : ProjectParameterData
    {
        #region Constructor(s)

        public ElectricalProjectParameterData()
        {
            
        }
        #endregion

        #region Property(ies)
      
        public bool ShowInCableSchedule { get; set; }

        public bool ShowInConduitRunSchedule { get; set; }
        #endregion
    }
}
