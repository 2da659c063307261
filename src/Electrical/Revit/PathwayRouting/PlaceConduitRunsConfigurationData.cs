using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Electrical.Revit.PathwayRouting
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class PlaceConduitRunsConfigurationData : ConfigurationDataBase
    {
        /// <summary>
        /// Stored settings are found by this GUID and field name, so changing either leaves
        /// existing data unread.
        /// </summary>
        internal override Guid RevitStorageSchemaGuid => new Guid("9fd7027d-3730-4646-90c4-caaa21e1ed51");

        internal override string RevitFieldName => "PlaceConduitRunsConfigurationData";

        /// <summary>
        /// The parameter of the run's elements that holds the names that the runs' starts and
        /// finishes give.
        /// </summary>
        public string ElementIdParameterName { get; set; }

        /// <summary>
        /// The distance between conduits laid side by side.
        /// </summary>
        public double ConduitSpacing { get; set; }

        public double Tolerance { get; set; }

        /// <summary>
        /// How far from an element a run's path may pass to be led into it; 0 for no limit.
        /// </summary>
        public double MaximumDistance { get; set; }
    }
}
