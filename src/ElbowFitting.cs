/*
 * Holds the settings for an elbow fitting and fills them from a Revit element. FittingSettingsBase
 * carries values that any fitting kind can share, and ElbowFitting adds the elbow-specific values.
 * ApplyParameters is the only code here that writes these values in bulk. Each value comes from
 * one ConnectorFilters call on the element, with names taken from ResourceStrings and the other
 * arguments taken from StateCodes. Every property is a plain get/set pair with no validation, so
 * whatever the element yields is stored unchanged.
 */
namespace alleBex
{
    /// <summary>
    /// Abstract base with no abstract members, so it exists only to be derived from. All of its
    /// fields start at false or zero until something assigns them.
    /// </summary>
    internal abstract class FittingSettingsBase
    {
        #region Fields
        private bool convert;
        /// <summary>
        /// ApplyParameters refreshes this only when Convert is true. Otherwise it keeps whatever
        /// value it held before.
        /// </summary>
        private double maxConduitLength;
        private double fittingOutsideDiameter;
        private bool useOverallLengthInBom;
        /// <summary>
        /// ElbowFitting.ApplyParameters never assigns this, so it stays false unless it is set
        /// through the property elsewhere.
        /// </summary>
        private bool dimAIsAlwaysNose;
        #endregion

        internal bool Convert
        {
            get { return convert; }
            set { convert = value; }
        }
        internal double MaxConduitLength
        {
            get { return maxConduitLength; }
            set { maxConduitLength = value; }
        }
        internal double FittingOutsideDiameter
        {
            get { return fittingOutsideDiameter; }
            set { fittingOutsideDiameter = value; }
        }
        internal bool UseOverallLengthInBom
        {
            get { return useOverallLengthInBom; }
            set { useOverallLengthInBom = value; }
        }
        internal bool DimAIsAlwaysNose
        {
            get { return dimAIsAlwaysNose; }
            set { dimAIsAlwaysNose = value; }
        }
    }

    /// <summary>
    /// Adds elbow values to the shared settings. An instance is filled by ApplyParameters and then
    /// read through its properties.
    /// </summary>
    internal sealed class ElbowFitting : FittingSettingsBase
    {
        #region Fields
        private double angle;
        private double bendAngle1;
        /// <summary>
        /// Depending on the endIndex passed to ApplyParameters, this is read from one of two
        /// differently named element values.
        /// </summary>
        private bool end1Nose;
        private bool end2Nose;
        private bool useNoseMinimumLength;
        private double noseCustomLength;
        private bool useTailRemnantLength;
        /// <summary>
        /// These tail values are independent flags and lengths here. Nothing in this class stops
        /// both UseTailRemnantLength and UseTailCustomLength from being true at once.
        /// </summary>
        private bool useTailCustomLength;
        private double tailCustomLength;
        private double angleTolerance;
        private bool concentricRadius;
        private double radius;
        #endregion

        internal double Angle
        {
            get { return (angle); }
            set { angle = (value); }
        }
        internal double BendAngle1
        {
            get { return (bendAngle1); }
            set { bendAngle1 = (value); }
        }
        internal bool End1Nose
        {
            get { return end1Nose; }
            set { end1Nose = value; }
        }
        internal bool End2Nose
        {
            get { return end2Nose; }
            set { end2Nose = value; }
        }
        internal bool UseNoseMinimumLength
        {
            get { return useNoseMinimumLength; }
            set { useNoseMinimumLength = value; }
        }
        internal double NoseCustomLength
        {
            get { return noseCustomLength; }
            set { noseCustomLength = value; }
        }
        internal bool UseTailRemnantLength
        {
            get { return useTailRemnantLength; }
            set { useTailRemnantLength = value; }
        }
        internal bool UseTailCustomLength
        {
            get { return useTailCustomLength; }
            set { useTailCustomLength = value; }
        }
        internal double TailCustomLength
        {
            get { return tailCustomLength; }
            set { tailCustomLength = value; }
        }
        internal double AngleTolerance
        {
            get { return angleTolerance; }
            set { angleTolerance = value; }
        }
        internal bool ConcentricRadius
        {
            get { return concentricRadius; }
            set { concentricRadius = value; }
        }
        internal double Radius
        {
            get { return radius; }
            set { radius = value; }
        }
        #region Functions
        /// <summary>
        /// Overwrites this object's settings with values read from element. Each call passes
        /// ConnectorFilters the element, a name from ResourceStrings, a third argument of the
        /// result's type taken from StateCodes, and a ParameterScope. For bool results, the
        /// StateCodes integer becomes true when it is non-zero. Elbow fields are written directly,
        /// but base-class values go through the inherited properties because those fields are
        /// private. DimAIsAlwaysNose is not touched.
        /// </summary>
        internal void ApplyParameters(Autodesk.Revit.DB.Element element, int endIndex)
        {
            // fitting is only another reference to this, so every assignment below updates the
            // current instance.
            var fitting = this; {
                fitting.angle = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(104488), StateCodes.GetDouble(59508), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59516));
                fitting.bendAngle1 = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(257607), StateCodes.GetDouble(59520), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59528));
                // If endIndex differs from the StateCodes constant, the first name is used;
                // otherwise the second is used. End2Nose on the next line uses a single name
                // whatever endIndex is.
                fitting.end1Nose = ConnectorFilters.GetParameterValue<bool>(element, (endIndex != StateCodes.GetConstant(59532)) ? (ResourceStrings.GetString(256655)) : (ResourceStrings.GetString(260232)), StateCodes.GetConstant(59536) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59540));
                fitting.end2Nose = ConnectorFilters.GetParameterValue<bool>(element, ResourceStrings.GetString(260263), StateCodes.GetConstant(59544) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59548));
                fitting.useNoseMinimumLength = ConnectorFilters.GetParameterValue<bool>(element, ResourceStrings.GetString(260284), StateCodes.GetConstant(59552) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59556));
                fitting.noseCustomLength = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(256670), StateCodes.GetDouble(59560), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59568));
                fitting.useTailRemnantLength = ConnectorFilters.GetParameterValue<bool>(element, ResourceStrings.GetString(259270), StateCodes.GetConstant(59572) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59576));
                fitting.tailCustomLength = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(259309), StateCodes.GetDouble(59580), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59588));
                fitting.useTailCustomLength = ConnectorFilters.GetParameterValue<bool>(element, ResourceStrings.GetString(256878), StateCodes.GetConstant(59592) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59596));
                fitting.concentricRadius = ConnectorFilters.GetParameterValue<bool>(element, ResourceStrings.GetString(260305), StateCodes.GetConstant(59600) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59604));
                fitting.radius = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(260342), StateCodes.GetDouble(59608), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59616));
                // The outside diameter comes from a different ConnectorFilters helper that takes
                // no name, only StateCodes flags and a number. The result is stored in the
                // base-class property.
                fitting.FittingOutsideDiameter = ConnectorFilters.GetSizeOrConnectorValue(element, StateCodes.GetConstant(59620) != 0, StateCodes.GetConstant(59624) != 0, StateCodes.GetDouble(59628), StateCodes.GetConstant(59636) != 0);
                fitting.angleTolerance = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(258761), StateCodes.GetDouble(59640), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59648));
                // Convert must be assigned before the check below, so that the check reads the
                // value just loaded rather than one left over from an earlier call.
                fitting.Convert = ConnectorFilters.GetParameterValue<bool>(element, ResourceStrings.GetString(257157), StateCodes.GetConstant(59652) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59656));
                fitting.UseOverallLengthInBom = ConnectorFilters.GetParameterValue<bool>(element, ResourceStrings.GetString(260365), StateCodes.GetConstant(59660) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59664));
                // When Convert is false, MaxConduitLength is not read at all and keeps its earlier
                // value, which is zero on a new instance.
                if (fitting.Convert) {
                    fitting.MaxConduitLength = ConnectorFilters.GetParameterValue<double>(element, ResourceStrings.GetString(257665), StateCodes.GetDouble(59668), (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)StateCodes.GetConstant(59676));
                }
            }
        }
        #endregion
    }
}
