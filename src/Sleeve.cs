/*
 * Holds the state of one sleeve placement: the pass-through it belongs to, two planar faces, the
 * two points where a path crosses them, and the family instance once placed. The derived geometry
 * properties use the intersection points when both are set. Otherwise they fall back to the placed
 * sleeve, so a sleeve read back from an existing instance still answers. The host properties read
 * from PassThrough when present and measure the placed sleeve otherwise.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class Sleeve
    {
        private alleBex.Core.Revit.Sleeves.SleevePlacementDefinition definition;
        private alleBex.Core.Revit.Sleeves.BoxOutPlacementDefinition boxOutDefinition;

        private SleeveOpening structure;

        private SleeveEnumerator passThrough;
        private Autodesk.Revit.DB.PlanarFace face1;
        private Autodesk.Revit.DB.PlanarFace face2;
        private Autodesk.Revit.DB.XYZ intersection1;
        private Autodesk.Revit.DB.XYZ intersection2;
        private double passThroughDistance;
        private Autodesk.Revit.DB.FamilyInstance placedSleeve;
        /// <summary>
        /// Stored value set by callers; unlike HostThickness, nothing here derives it.
        /// </summary>
        private double structureThickness;

        public alleBex.Core.Revit.Sleeves.SleevePlacementDefinition Definition
        {
            get => definition;
            set => definition = value;
        }

        public alleBex.Core.Revit.Sleeves.BoxOutPlacementDefinition BoxOutDefinition
        {
            get => boxOutDefinition;
            set => boxOutDefinition = value;
        }

        public SleeveOpening Structure
        {
            get => structure;
            set => structure = value;
        }

        public SleeveEnumerator PassThrough
        {
            get => passThrough;
            set => passThrough = value;
        }

        public Autodesk.Revit.DB.PlanarFace Face1
        {
            get => face1;
            set => face1 = value;
        }

        public Autodesk.Revit.DB.PlanarFace Face2
        {
            get => face2;
            set => face2 = value;
        }

        public Autodesk.Revit.DB.XYZ Intersection1
        {
            get => intersection1;
            set => intersection1 = value;
        }

        public Autodesk.Revit.DB.XYZ Intersection2
        {
            get => intersection2;
            set => intersection2 = value;
        }

        /// <summary>
        /// Both intersections must be non-null to build the line from Intersection1 to
        /// Intersection2. Otherwise it takes the placed sleeve's connector line, or null when
        /// nothing is placed.
        /// </summary>
        public Autodesk.Revit.DB.Line CenterLine => Intersection1 == null || Intersection2 == null ? PlacedSleeve == null ? null : ConnectorFilters.GetConnectorLine(PlacedSleeve) : Line.CreateBound(Intersection1, Intersection2);

        public double PassThroughDistance
        {
            get => passThroughDistance;
            set => passThroughDistance = value;
        }

        /// <summary>
        /// The midpoint of the two intersections, e.g. (0,0,0) and (2,0,4) give (1,0,2). Without
        /// both points it is the placed instance's location point, or null if that location is not
        /// a point.
        /// </summary>
        public Autodesk.Revit.DB.XYZ SleeveOrigin => Intersection1 == null || Intersection2 == null ? (PlacedSleeve?.Location as LocationPoint)?.Point : Intersection1.Add(Intersection2).Multiply(0.5);

        /// <summary>
        /// Points from Intersection1 toward Intersection2, so swapping the two reverses the normal.
        /// </summary>
        public Autodesk.Revit.DB.XYZ SleeveNormal => Intersection1 == null || Intersection2 == null ? PlacedSleeve == null ? null : ConnectorFilters.GetConnectorLine(PlacedSleeve).Direction : ConnectorFilters.DirectionTo(Intersection1, Intersection2);

        public Autodesk.Revit.DB.FamilyInstance PlacedSleeve
        {
            get => placedSleeve;
            set => placedSleeve = value;
        }

        public Autodesk.Revit.DB.Element HostElement => PassThrough?.Element ?? PlacedSleeve;

        /// <summary>
        /// PassThrough?.Height is a nullable double, so the sleeve is measured only when
        /// PassThrough is null, not when Height is zero.
        /// </summary>
        public double HostThickness => PassThrough?.Height ?? DimensionHelper.GetThickness(PlacedSleeve);

        public double HostWidth => PassThrough?.FullWidth ?? DimensionHelper.GetWidth(PlacedSleeve);

        public double StructureThickness
        {
            get => structureThickness;
            set => structureThickness = value;
        }
    }
}
