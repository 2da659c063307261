/*
 * Solves right triangles from two known values and exposes small angle helpers on raw doubles. The
 * Triangle struct fixes base, height, hypotenuse and main angle when it is built, through three
 * factories that each compute the missing values from the given ones. Every constant comes from
 * StateCodes, so the results depend on those stored values.
 */
namespace alleBex;


internal static class TriangleMath
{
    /// <summary>
    /// Squares both legs, adds them and passes the sum to ConstantHolder60; FromLegs takes its
    /// hypotenuse from this.
    /// </summary>
    public static double Hypot(double a, double b)
    {
        return ConstantHolder60.Invoke(a * a + b * b);
    }

    public static double DeficitFromSine(double angle)
    {
        return StateCodes.GetDouble(81000) - Pine.Invoke(angle);
    }

    public static double Secant(double angle)
    {
        return StateCodes.GetDouble(81008) / Cosine.Invoke(angle);
    }

    public static double ComputeAngleFromRatio(double denominator, double numerator)
    {
        // The division happens only when the denominator lies outside the stored tolerance of the
        // stored comparison value; otherwise a fixed stored angle is returned without dividing.
        if (!Approximately.IsEqual(denominator, StateCodes.GetDouble(81016), StateCodes.GetDouble(81024)))
        {
            return Hollow2.Invoke(numerator / denominator) + StateCodes.GetDouble(81032);
        }
        else
        {
            return StateCodes.GetDouble(81040);
        }
    }

    public readonly struct Triangle
    {
        /// <summary>
        /// The constructor is private, so values come only from the factories, which keep the four
        /// fields consistent with each other.
        /// </summary>
        private Triangle(double baseLength, double height, double hypotenuse, double mainAngle)
        {
            this._base = baseLength;
            this._height = height;
            this._hypotenuse = hypotenuse;
            this._mainAngle = mainAngle;
        }

        private readonly double _base;
        private readonly double _height;
        private readonly double _hypotenuse;
        private readonly double _mainAngle;

        public double Base => _base;
        public double Height => _height;
        public double Hypotenuse => _hypotenuse;
        public double MainAngle => _mainAngle;

        public double ComplementAngle
        {
            get
            {
                // The struct is readonly, so this cannot be passed by ref; a local copy goes to
                // SingletonHolderOne4 instead, and the stored fields stay unchanged.
                Triangle self = this;
                return StateCodes.GetDouble(137504) - SingletonHolderOne4.Invoke(ref self);
            }
        }

        public double MainAngleDegrees
        {
            get
            {
                Triangle self = this;
                return SingletonHolderOne4.Invoke(ref self) * StateCodes.GetDouble(137512) / StateCodes.GetDouble(137520);
            }
        }

        public double ComplementAngleDegrees => ComplementAngle * StateCodes.GetDouble(137528) / StateCodes.GetDouble(137536);

        public static Triangle FromOppositeAngle(double height, double angle)
        {
            // Height is the side opposite the angle, so dividing it by Pine of the angle gives the
            // hypotenuse, and the base is then computed from that hypotenuse.
            var hypotenuse = height / Pine.Invoke(angle);
            return new Triangle(hypotenuse * Cosine.Invoke(angle), height, hypotenuse, angle);
        }

        public static Triangle FromLegs(double baseLength, double height)
        {
            var hypotenuse = TriangleMath.Hypot(baseLength, height);
            var mainAngle = SelfInstanceHolder1184.Invoke(height, baseLength);
            return new Triangle(baseLength, height, hypotenuse, mainAngle);
        }

        public static Triangle FromAdjacentAngle(double hypotenuse, double angle)
        {
            double height = hypotenuse * Pine.Invoke(angle);
            return new Triangle(hypotenuse * Cosine.Invoke(angle), height, hypotenuse, angle);
        }
    }
}
