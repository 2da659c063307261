/*
 * Wraps one layout point, either a placed family instance or a point source, as a row for the
 * point grid. Construction stores the display coordinate system, projects the internal point
 * through it into rounded X, Y and Z values, and then fills the text fields from instance
 * parameters. Edited X, Y and Z values go back through UpdateInternalPoint, which maps them
 * through the inverse transform and rounds them again. Each constructor creates StatusInfo before
 * any load, since a load ends by accepting changes on this record.
 */
using static Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.UI;
using System;

namespace alleBex.Core.Revit.Points.Forms
{
    /// <summary>
    /// Data class that wraps FamilyInstance with cached/computed properties for the grid display.
    /// </summary>
    internal sealed class PointManagerData : IStatusProvider
    {
        /// <summary>
        ///     Create blank data for new records
        /// </summary>
        public PointManagerData()
            : this(Transform.Identity)
        {
            // Blank records are flagged as added, unlike records built from an instance or a
            // source, which keep the tracker's starting state.
            StatusInfo = new ChangeTracker(true, StringFactoryCache.StringFactory) { State = ChangeTrackerState.Added };
        }

        //Required for moving and saving the points
        private Transform InverseTransform { get; set; } = new Transform(Transform.Identity);

        /// <summary>
        /// The public constructors chain here so the coordinate system is set before any
        /// coordinates are projected through it.
        /// </summary>
        private PointManagerData(Transform coordinateSystem)
        {
            CoordinateSystemValue = coordinateSystem;
            InverseTransform = coordinateSystem.Inverse;
        }

        /// <summary>
        /// Create data from a Revit FamilyInstance
        /// </summary>
        public PointManagerData(FamilyInstance point, Transform coordinateSystem)
            : this(coordinateSystem)
        {
            Point = point;

            //These are the local coordinates
            InternalPoint = (point.Location as LocationPoint)?.Point
                                ?? new XYZ();

            StatusInfo = new ChangeTracker(false, StringFactoryCache.StringFactory);

            // The display values must exist before TryLoadData, because UpdateInternalPoint inside
            // it rebuilds InternalPoint from X, Y and Z.
            RecomputeMetricCoords(InternalPoint);

            var temp = TryLoadData();
        }

        /// <summary>
        /// Create data from a point source
        /// </summary>
        public PointManagerData(PointSource source, Transform coordinateSystem)
        : this(coordinateSystem)
        {
            Description = source.Description;
            Layer = source.Layer;
            Number = source.Number;
            InternalPoint = source.GetInternalPoint();
            StatusInfo = new ChangeTracker(true, StringFactoryCache.StringFactory);
            RecomputeMetricCoords(InternalPoint);

            ComputedPointSource = source;

            // Status and export date are set only when the source element has the parameter, so
            // without it they stay null. A parameter that is present but empty gives Pending for
            // the status and an empty string for the date.
            if (ConnectorFilters.TryGetParameter(ComputedPointSource.Element, ResourceStrings.Get(87619), out var statusParam, ParameterScope.Instance))
            {
                Status = ConnectorFilters.GetValue<string>(statusParam) ?? StringConstants.PointStatus.Pending;
            }

            if (ConnectorFilters.TryGetParameter(ComputedPointSource.Element, ResourceStrings.Get(89083), out var exportDateParam, ParameterScope.Instance))
            {
                ExportedDate = ConnectorFilters.GetValue<string>(exportDateParam) ?? "";
            }
        }

        #region Layer Process

        private Transform CoordinateSystemValue { get; set; }

        public Transform CoordinateTransform => CoordinateSystemValue;

        /// <summary>
        /// Coordinates in an internal structure
        /// </summary>
        internal XYZ InternalPoint { get; private set; }

        public PointSource ComputedPointSource { get; }

        public string Layer { get; set; }

        /// <summary>
        ///     Loads the values of this point from its parameters.
        /// </summary>
        /// <returns>False if the point is missing or no longer valid.</returns>
        public bool TryLoadData()
        {
            // A record with neither an instance nor a source has nothing to load.
            if (IsPointMissing)
            {
                return false;
            }

            // Source-backed records already took their values in the constructor, so nothing is
            // read from parameters here.
            if (ComputedPointSource != null)
            {
                this.AcceptChanges();
                return true;
            }

            // This check comes before any parameter read, so values come only from an element that
            // is still valid in the model.
            if (!Point.IsValidObject)
                return false;

            UpdateInternalPoint();

            Number = ConnectorFilters.GetParameterValue<string>(Point, ResourceStrings.Get(89003), "", ParameterScope.Instance);

            Description = ConnectorFilters.GetParameterValue<string>(Point, ResourceStrings.Get(89034), "", ParameterScope.Instance);

            // A missing status parameter falls back to Pending, while the other text fields fall
            // back to an empty string.
            Status = ConnectorFilters.GetParameterValue<string>(Point, ResourceStrings.Get(87619), StringConstants.PointStatus.Pending, ParameterScope.Instance);

            ExportedDate = ConnectorFilters.GetParameterValue<string>(Point, ResourceStrings.Get(89083), "", ParameterScope.Instance);

            // When the first layer parameter exists, its value is used even if it is null. Only
            // when that parameter is absent does the second one apply, and it defaults to empty.
            Layer = ConnectorFilters.TryGetParameter(Point, ResourceStrings.Get(89136), out var layerParam, ParameterScope.Instance)
                ? ConnectorFilters.GetValue<string>(layerParam)
                : ConnectorFilters.GetParameterValue<string>(Point, ResourceStrings.Get(89173), "", ParameterScope.Instance);

            // This runs after every field is assigned, so the tracker sees all of the loaded
            // values.
            this.AcceptChanges();
            return true;
        }

        public void UpdateInternalPoint()
        {
            // Edited display coordinates are mapped back to internal space and then projected
            // again, so X, Y and Z end up rounded the same way as loaded values.
            InternalPoint = InverseTransform.OfPoint(new XYZ(X, Y, Z));
            RecomputeMetricCoords(InternalPoint);
        }

        /// <summary>
        /// Projects an internal point into the display system and rounds each axis to six decimals.
        /// For example, 12.34567891 becomes 12.345679.
        /// </summary>
        private void RecomputeMetricCoords(XYZ internalPoint)
        {
            //Get in relation to the actual original
            var xyz = CoordinateTransform.OfPoint(internalPoint);

            // get xyz point
            X = Math.Round(xyz.X, 6);

            Y = Math.Round(xyz.Y, 6);

            Z = Math.Round(xyz.Z, 6);
        }

        public void MarkExported()
        {
            WasExported = true;
            Status = StringConstants.PointStatus.Exported;
            // Uses the current local time, formatted with a format string taken from the
            // resources.
            ExportedDate = DateTime.Now.ToString(ResourceStrings.Get(97590));
        }
        #endregion

        #region Properties for Grid Display

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public string Number { get; set; }

        public string Description { get; set; }

        public string CategoryAndTypeName
        {
            get
            {
                // Only linked points get the links category name and separator in front of the
                // document title.
                var prefix = !IsLinkedPoint
                    ? ""
                    : string.Concat(ConnectorFilters.GetCategoryName(BuiltInCategory.OST_RvtLinks), ResourceStrings.Get(31667));

                var point = Point;
                // Without an instance, MessageIcons.Value takes the place of the title.
                var title = point == null ? MessageIcons.Value : point.Document.Title;

                return string.Concat(prefix, title);
            }
        }

        public string Status { get; set; }

        /// <summary>
        /// Only loading and MarkExported change this value.
        /// </summary>
        public string ExportedDate { get; private set; }

        public bool WasExported { get; set; }

        #endregion

        #region Properties for Grid Display
        public FamilyInstance Point { get; set; }

        public string FamilyName => Point == null ? null : ConnectorFilters.GetFamilyName(Point);

        public FamilyInstance ResolvedInstance => ConnectorFilters.GetLastFamilyInstance(Point);

        /// <summary>
        /// Gets the type name of the point, taken from the source when the point comes from one.
        /// </summary>
        public string DisplayTypeName
        {
            get
            {
                // Type names come from the resolved instance's symbol, or from the source element
                // when the record has a source.
                if (ComputedPointSource == null)
                    return ResolvedInstance?.Symbol.Name;
                else
                    return ConnectorFilters.GetTypeName(ComputedPointSource.Element);
            }
        }

        /// <summary>
        /// True if there is neither a point nor a source for this record.
        /// </summary>
        public bool IsPointMissing => Point == null && ComputedPointSource == null;

        public bool IsLinkedPoint { get; set; }

        public bool IsNotFound => ResolvedInstance == null && ComputedPointSource == null;

        /// <summary>
        /// Unlike IsNotFound, a linked point whose instance does not resolve is not counted as
        /// invalid.
        /// </summary>
        public bool IsInvalidPoint => ResolvedInstance == null && ComputedPointSource == null && !IsLinkedPoint;

        public ChangeTracker StatusInfo { get; set; }
        #endregion
    }
}
