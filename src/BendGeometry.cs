/*
 * Stores an angle, a bend radius and a fitting outside radius, all fixed at construction, and
 * derives further quantities from them on every read. Each derived value hands this instance to
 * external delegates and combines the results with looked-up constants. Nothing is cached.
 */
namespace alleBex
{
    internal sealed class BendGeometry
    {
        private readonly double angle;
        private readonly double bendRadius;
        private readonly double fittingOutsideRadius;
        /// <summary>
        /// No validation is done, so zero or negative values are stored as given.
        /// </summary>
        internal BendGeometry(double angle, double bendRadius, double fittingOutsideRadius)
        {
            this.angle = angle;
            this.bendRadius = bendRadius;
            this.fittingOutsideRadius = fittingOutsideRadius;
        }
        internal double Angle
        {
            get
            {
                return this.angle;
            }
        }
        internal double BendRadius
        {
            get
            {
                return this.bendRadius;
            }
        }
        internal double FittingOutsideRadius
        {
            get
            {
                return this.fittingOutsideRadius;
            }
        }
        internal double SweepArea
        {
            get
            {
                return Holder65.Invoke(this) * DuskRelay.Invoke(this);
            }
        }
        internal double ArcLength
        {
            get
            {
                // Holder65's result is divided by a looked-up constant, then passed through
                // StaticHolder0852. DuskRelay's result scales the outcome.
                return DuskRelay.Invoke(this) * StaticHolder0852.Invoke(Holder65.Invoke(this) / StateCodes.GetDouble(54652));
            }
        }
        internal double SetbackDistance
        {
            get
            {
                // Same shape as ArcLength, but TypeHolder095's result is added to DuskRelay's
                // first, and the divisor comes from a different key.
                return (DuskRelay.Invoke(this) + TypeHolder095.Invoke(this)) * StaticHolder0852.Invoke(Holder65.Invoke(this) / StateCodes.GetDouble(54660));
            }
        }
        internal double ComputeAdjustedDistance(double distance)
        {
            // Reading SetbackDistance here re-runs its whole delegate chain. The difference is
            // then passed with a looked-up constant to SingletonHolder11413.
            return SingletonHolder11413.Invoke(distance - this.SetbackDistance, StateCodes.GetDouble(54668));
        }
    }
}
