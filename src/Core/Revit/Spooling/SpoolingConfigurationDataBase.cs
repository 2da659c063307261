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
    }
}
