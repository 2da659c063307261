using System;
using System.ComponentModel;

namespace alleBex.Electrical.Revit.ParameterPush
{
    /// <summary>
    /// One run of the run sheet: where it goes, what it carries and how long it is.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial class ParameterPushRunData
    {
        public string Id { get; set; }

        public string System { get; set; }

        public string Start { get; set; }

        public string Finish { get; set; }

        /// <summary>
        /// How many conduits run side by side.
        /// </summary>
        public int ParallelQuantity { get; set; }

        /// <summary>
        /// The conduit size, in inches.
        /// </summary>
        public double Size { get; set; }

        public string Type { get; set; }

        public string WireFillId { get; set; }

        public string MaterialName { get; set; }

        public string Insulation { get; set; }

        public string Voltage { get; set; }

        public double Amperage { get; set; }

        public string WireDescription { get; set; }

        public string ConduitFill { get; set; }

        public double EstimatedLength { get; set; }

        public double ModeledLength { get; set; }

        public double InstalledLength { get; set; }

        public double MakeupLength { get; set; }

        public double OrderLength { get; set; }

        public string Status { get; set; }

        public string Circuit { get; set; }

        public string Notes { get; set; }

        public int FeederId { get; set; }

        public string DistributionSystemName { get; set; }

        /// <summary>
        /// Text that the names of the conduit types of this run contain.
        /// </summary>
        public string ConduitFilter { get; set; }

        /// <summary>
        /// The conduits laid side by side for this run.
        /// </summary>
        internal int Count => ParallelQuantity;

        /// <summary>
        /// The kind of conduit the run is laid in.
        /// </summary>
        internal PushValue Value { get; set; }
    }
}
