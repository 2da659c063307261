using System.Reflection;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Points.Forms;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>
    /// The reporting row picker, the spool rename and package contents dialogs and the point grid's rows: nothing in
    /// the program opens these screens, so only the rules they rest on are tested here.
    /// </summary>
    public class ReportingAndSpoolScreenTests
    {
        [Fact]
        public void PointManagerData_maps_edited_coordinates_back_through_the_inverse_of_its_coordinate_system()
        {
            // The row's own constructor that takes only the coordinate system; the public ones go on to read
            // parameters, whose helpers stop on hidden values here.
            var constructor = typeof(PointManagerData).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Transform) }, null);
            var row = (PointManagerData)constructor.Invoke(new object[] { Transform.CreateTranslation(new XYZ(10, 0, 0)) });

            row.X = 11;
            row.Y = 2;
            row.Z = 3;
            row.UpdateInternalPoint();

            Assert.True(row.InternalPoint.IsAlmostEqualTo(new XYZ(1, 2, 3)));
            Assert.Equal(11, row.X);
        }
    }
}
