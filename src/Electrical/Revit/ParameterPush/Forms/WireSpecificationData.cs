using alleBex.Core.Revit.Electrical.Cables;
using alleBex.Core.Revit.UI;

namespace alleBex.Electrical.Revit.ParameterPush.Forms
{
    /// <summary>
    /// A row of the wire specification sheet: the conductors of a feeder, by quantity and size,
    /// and the containment they are laid in.
    /// </summary>
    internal sealed class WireSpecificationData : ExportSetting, IStatusProvider
    {
        public string Size { get; set; }

        public string ConductorMaterialName { get; set; }

        public ConductorMaterialTypes ConductorMaterial { get; set; }

        public string Construction { get; set; }

        public double CoreType { get; set; }

        public string CoreTypeName { get; set; }

        public int NumberOfRuns { get; set; }

        public string RunSize { get; set; }

        public int NumberOfCores { get; set; }

        public string CoreSize { get; set; }

        public int NumberOfNeutrals { get; set; }

        public string NeutralConductorSize { get; set; }

        public int NumberOfEarths { get; set; }

        public string EarthConductorSize { get; set; }

        public int NumberOfGroupedCables { get; set; }

        /// <summary>
        /// The containment's size.
        /// </summary>
        public double ContainmentType { get; set; }

        public ContainmentItem ContainmentTypeItem { get; set; }

        public string ClauseNumber { get; set; }

        public string TableNumber { get; set; }

        public double NominalCurrent { get; set; }

        public double ProtectiveDeviceRating { get; set; }

        public double VoltageDropLimit { get; set; }

        public double CableCapacityDeratingFactor { get; set; }

        /// <summary>
        /// Null until worked out.
        /// </summary>
        public double? VoltageDrop { get; set; }

        public ChangeTracker StatusInfo { get; } = new ChangeTracker(false, null);

        public double getVoltageDropLimit() => VoltageDropLimit;

        public double getCableCapacityDeratingFactor() => CableCapacityDeratingFactor;
    }
}
