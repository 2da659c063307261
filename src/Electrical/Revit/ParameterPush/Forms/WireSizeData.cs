using alleBex.Core.Revit.Electrical.Cables;
using alleBex.Core.Revit.UI;

namespace alleBex.Electrical.Revit.ParameterPush.Forms
{
    /// <summary>
    /// A row of the wire size sheet: a wire of a material and insulation, its ampacity, gauge and
    /// diameter, and how it is sized on a route.
    /// </summary>
    internal sealed class WireSizeData : ExportSetting, IStatusProvider
    {
        public string Material { get; set; }

        public string Insulation { get; set; }

        public double Ampacity { get; set; }

        public string Gauge { get; set; }

        public double WireDiameter { get; set; }

        public CableRouteData Route { get; set; }

        public ContainmentItem ContainmentTypeItem { get; set; }

        public double Size { get; set; }

        public int NumberOfRuns { get; set; }

        public int NumberOfCables { get; set; }

        public ChangeTracker StatusInfo { get; } = new ChangeTracker(false, null);
    }
}
