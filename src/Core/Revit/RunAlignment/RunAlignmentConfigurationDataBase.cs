using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.RunAlignment
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class RunAlignmentConfigurationDataBase : ConfigurationDataBase
    {    }
}
