using System.Collections.Generic;
using alleBex.Core.Revit.Electrical.Cables;
using alleBex.Core.Revit.Wires.WireSizing;
using alleBex.Electrical.Revit.ParameterPush;
using alleBex.Electrical.Revit.ParameterPush.Forms;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>The parameter push form's wire-sizing writer, run through the form's own code.</summary>
    public class ParameterPushImportTests
    {
        /// <summary>A sheet that keeps each value written, in order.</summary>
        private sealed class RecordingSheet : IParameterStore
        {
            internal List<(int Row, int Column, object Value)> Writes { get; } = new List<(int Row, int Column, object Value)>();

            public void setValue(int row, int column, object value) => Writes.Add((row, column, value));

            public void SetCellValue(int row, int column, object value) => Writes.Add((row, column, value));

            public T getValue<T>(int row, int column) => default;

            public T GetCellValue<T>(int row, int column) => default;

            public int GetLastDataRow(int column) => 0;
        }

        [Fact]
        public void Wire_size_writer_writes_the_row_with_the_reference_of_its_route_in_the_first_capacity_map()
        {
            var (_, document, _) = CommandTests.OpenModel();
            var map = new NamedDataList<CableCapacityRouteData> { new CableCapacityRouteData { Name = "C", Reference = "4D1A" } };
            ProjectSpecificationData.Instance.WireCapacitySheetData.Add(map);
            try
            {
                var wireSize = new WireSizeData
                {
                    Route = new CableRouteData { CodeName = "C" },
                    ContainmentTypeItem = new ContainmentItem { Name = "Tray" },
                    Size = 2.5,
                    NumberOfRuns = 2,
                    NumberOfCables = 3
                };
                var sheet = new RecordingSheet();
                // The first commit hides the parameter names (they read as the empty string), so
                // every value goes to the one column kept under that name.
                var parameters = new Dictionary<string, int> { { "", 4 } };

                new ParameterPushConfiguration.WireSizeWriter { document = document }.WriteWireSize(sheet, parameters, 7, wireSize);

                Assert.Equal(new object[] { "Wire Sizing", "C", "Tray", 2.5.ToString("0.00"), "2", "4D1A", "3" }, sheet.Writes.ConvertAll(write => write.Value));
                Assert.All(sheet.Writes, write => Assert.Equal((7, 4), (write.Row, write.Column)));
            }
            finally
            {
                ProjectSpecificationData.Instance.WireCapacitySheetData.Remove(map);
            }
        }
    }
}
