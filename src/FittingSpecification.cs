/*
 * Describes a fitting specification as a set of stored measurements and an identifier, plus an
 * abstract test that derived types implement to decide whether a Revit element matches them. The
 * class only holds values: nothing here computes, converts or checks them. A subclass supplies
 * MatchesElement, and callers fill and read the measurements through the properties.
 */
namespace alleBex
{
    internal abstract class FittingSpecification
    {
        #region Fields
        private double angle;
        private double bendRadius;
        private double dimensionA;
        private double dimensionB;
        private double dimensionC;
        private double dimensionD;
        private double dimensionE;
        private double mark1;
        private double mark2;
        private double fittingOutsideDiameter;
        /// <summary>
        /// Length and OverallLength are stored separately. Nothing here keeps them consistent with
        /// each other or with the lettered dimensions.
        /// </summary>
        private double length;
        private double overallLength;
        /// <summary>
        /// This is the only reference-typed field, so it is null until assigned, while every
        /// numeric field starts at zero.
        /// </summary>
        private string configurationId;
        #endregion

        /// <summary>
        /// Each concrete specification supplies its own rule for whether element matches. The base
        /// class provides no default behaviour.
        /// </summary>
        internal abstract bool MatchesElement(Autodesk.Revit.DB.Element element);
        internal double Angle
        {
            get { return (angle); }
            set { angle = (value); }
        }
        internal double BendRadius
        {
            get { return (bendRadius); }
            set { bendRadius = (value); }
        }
        internal double DimensionA
        {
            get { return dimensionA; }
            set { dimensionA = value; }
        }
        internal double DimensionB
        {
            get { return dimensionB; }
            set { dimensionB = value; }
        }
        internal double DimensionC
        {
            get { return dimensionC; }
            set { dimensionC = value; }
        }
        internal double DimensionD
        {
            get { return dimensionD; }
            set { dimensionD = value; }
        }
        internal double DimensionE
        {
            get { return dimensionE; }
            set { dimensionE = value; }
        }
        internal double Mark1
        {
            get { return mark1; }
            set { mark1 = value; }
        }
        internal double Mark2
        {
            get { return mark2; }
            set { mark2 = value; }
        }
        internal double FittingOutsideDiameter
        {
            get { return fittingOutsideDiameter; }
            set { fittingOutsideDiameter = value; }
        }
        internal double Length
        {
            get { return length; }
            set { length = value; }
        }
        internal double OverallLength
        {
            get { return overallLength; }
            set { overallLength = value; }
        }
        internal string ConfigurationId
        {
            get { return configurationId; }
            set { configurationId = value; }
        }
    }
}
