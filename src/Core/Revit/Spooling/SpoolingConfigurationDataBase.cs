using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Spooling
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class SpoolingConfigurationDataBase : ConfigurationDataBase
    {
        public bool DataLoaded { get; set; }

        /// <summary>
        /// The status a spool takes when it is exported; empty leaves the status as it is.
        /// </summary>
        public string ExportedStatus { get; set; }
    }
}
