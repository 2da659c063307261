using System;
using System.ComponentModel;

namespace alleBex.Electrical.Revit.SystemFamilies
{
    /// <summary>
    /// The bend dimensions of one bend family at one conduit size.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class BendFamilyConfigurationLookupItem
    {
        public string FamilyName { get; set; }

        public double Size { get; set; }

        public double Radius { get; set; }

        public double StartLength { get; set; }

        public double EndLength { get; set; }
    }
}
