using System;
using Xunit;

namespace alleBex.Tests
{
    public class GeometryRuleTests
    {
        [Fact]
        public void Triangles_built_from_legs_from_the_opposite_side_or_from_the_hypotenuse_agree()
        {
            var fromLegs = TriangleMath.Triangle.FromLegs(3, 4);
            Assert.Equal(5, fromLegs.Hypotenuse, 9);
            Assert.Equal(Math.Atan2(4, 3), fromLegs.MainAngle, 9);

            var fromOpposite = TriangleMath.Triangle.FromOppositeAngle(4, fromLegs.MainAngle);
            Assert.Equal(3, fromOpposite.Base, 9);
            Assert.Equal(5, fromOpposite.Hypotenuse, 9);

            var fromHypotenuse = TriangleMath.Triangle.FromAdjacentAngle(5, fromLegs.MainAngle);
            Assert.Equal(3, fromHypotenuse.Base, 9);
            Assert.Equal(4, fromHypotenuse.Height, 9);
        }

        [Fact]
        public void BendGeometry_sweeps_its_angle_over_the_bend_radius()
        {
            Assert.Equal(Math.PI / 2 * 1.5, new BendGeometry(Math.PI / 2, 1.5, 2.0).SweepArea, 9);
        }
    }
}
