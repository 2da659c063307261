using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using alleBex.Core.Revit.RunAlignment;
using Xunit;

namespace alleBex.Tests
{
    public class RoutingRuleTests
    {
        [Fact]
        public void Reversing_a_curve_chain_reverses_each_segment_and_their_order_so_the_joints_stay_shared()
        {
            XYZ start = XYZ.Zero, joint = new XYZ(4, 0, 0), end = new XYZ(6, 2, 0);
            var chain = OrderedCurveChain.Create(new Curve[] { Line.CreateBound(start, joint), Arc.Create(joint, end, new XYZ(4 + System.Math.Sqrt(2), 2 - System.Math.Sqrt(2), 0)) });

            chain.ReverseInPlace();

            Assert.IsType<Arc>(chain[0]);
            Assert.True(chain[0].GetEndPoint(0).IsAlmostEqualTo(end) && chain[0].GetEndPoint(1).IsAlmostEqualTo(joint));
            Assert.True(chain[1].GetEndPoint(0).IsAlmostEqualTo(joint) && chain[1].GetEndPoint(1).IsAlmostEqualTo(start));
        }

        [Fact]
        public void Rotating_turns_elements_about_the_axis_and_a_full_turn_leaves_them_exactly_in_place()
        {
            var document = new Document();
            var type = document.AddElement(new ConduitType());
            var conduit = Conduit.Create(document, type.Id, new XYZ(10, 0, 0), new XYZ(20, 0, 0), ElementId.InvalidElementId);
            var axis = Line.CreateUnbound(XYZ.Zero, XYZ.BasisZ);
            XYZ Start() => ((LocationCurve)conduit.Location).Curve.GetEndPoint(0);

            conduit.RotateElement(axis, 2 * System.Math.PI);
            Assert.Equal(0.0, Start().Y);

            conduit.RotateElement(axis, System.Math.PI / 2);
            Assert.True(Start().IsAlmostEqualTo(new XYZ(0, 10, 0)));
        }

        [Fact]
        public void Runs_taken_with_a_target_run_are_those_whose_height_lies_within_the_targets_own_half_length()
        {
            RunElementHelper.RunElement At(int id, double z) => new RunElementHelper.RunElement { ElementId = new ElementId(id), Location = new XYZ(0, 0, z), HalfLength = 5 };
            var target = new RunElementHelper.RunElement { Location = new XYZ(0, 0, 10), HalfLength = 1 };

            var taken = RunAlignmentCommand.GetElementsAfter(target, new[] { At(1, 10.5), At(2, 11.5), At(3, 9.2), At(4, 8) });

            Assert.Equal(new[] { 1, 3 }, System.Linq.Enumerable.Select(taken, run => run.ElementId.IntegerValue));
        }
    }
}
