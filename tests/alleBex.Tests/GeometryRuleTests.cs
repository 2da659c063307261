using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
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

        [Fact]
        public void Moving_elements_shifts_them_by_the_vector_and_a_zero_or_missing_vector_leaves_them()
        {
            var document = new Document();
            var type = document.AddElement(new ConduitType());
            var first = Conduit.Create(document, type.Id, XYZ.Zero, new XYZ(10, 0, 0), ElementId.InvalidElementId);
            var second = Conduit.Create(document, type.Id, new XYZ(0, 5, 0), new XYZ(10, 5, 0), ElementId.InvalidElementId);
            XYZ Start(Element element) => ((LocationCurve)element.Location).Curve.GetEndPoint(0);

            first.MoveElement(new XYZ(0, 0, 2));
            document.MoveElements(new[] { first.Id, second.Id }, new XYZ(1, 0, 0));
            first.MoveElement(XYZ.Zero);
            document.MoveElements(new[] { first.Id, second.Id }, null);

            Assert.True(Start(first).IsAlmostEqualTo(new XYZ(1, 0, 2)));
            Assert.True(Start(second).IsAlmostEqualTo(new XYZ(1, 5, 0)));
        }

        [Fact]
        public void ElementPoints_of_the_same_element_and_point_are_equal()
        {
            var element = new Document().AddElement(new ConduitType());
            var point = new XYZ(1, 2, 3);

            Assert.True(new ElementPoint(element, point).Equals(new ElementPoint(element, point)));
            Assert.False(new ElementPoint(element, point) != new ElementPoint(element, point));
        }

        private sealed class StartedPath : PathBase
        {
            public StartedPath(XYZ start) { StartPoint = start; }
        }

        [Fact]
        public void Resample_orders_lines_by_their_place_along_the_run_and_takes_a_single_line()
        {
            var path = new StartedPath(new XYZ(-5, 0, 0));
            var near = new ElementLine(Line.CreateBound(XYZ.Zero, new XYZ(10, 0, 0)), null);
            var far = new ElementLine(Line.CreateBound(new XYZ(20, 1, 0), new XYZ(22, 1, 0)), null);

            var both = path.Resample(new[] { far, near }, 1);
            Assert.Equal(-0.5, both[0].Line.GetEndPoint(1).X, 9);
            Assert.Equal(19.5, both[1].Line.GetEndPoint(1).X, 9);
            Assert.Single(path.Resample(new[] { near }, 1));
        }

        [Fact]
        public void A_chain_end_is_connected_only_with_a_neighbour_and_chains_from_one_neighbour_share_their_start()
        {
            PushEntry Entry(double x) => new PushEntry(0, 0, Line.CreateBound(new XYZ(x, 0, 0), new XYZ(x + 1, 0, 0)), default);
            var start = Entry(-1);
            var (a, b, c, d) = (Entry(0), Entry(1), Entry(0), Entry(1));
            (a.PreviousSegment, a.NextSegment, b.PreviousSegment) = (start, b, a);
            (c.PreviousSegment, c.NextSegment, d.PreviousSegment) = (start, d, c);
            var chain = new CurveChain2(new[] { a, b });

            Assert.False(chain.IsEndConnected(1));
            b.NextSegment = Entry(2);
            Assert.True(chain.IsEndConnected(1));
            Assert.True(chain.SharesStartWith(new CurveChain2(new[] { c, d })));
        }
    }
}
