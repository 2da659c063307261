/*
 * Moves tabular records between worksheets and data objects for the parameter push configuration
 * window. Three sets of constants hold the header texts of the run, wire size and wire
 * specification sheets. DataRecordWriter writes the header cells along one row and then one row
 * per record, and DataRecordReader scans rows and builds a record from each row that has data.
 * Both classes hold their inputs in public fields, so callers must set the worksheet, headers,
 * delegate and (for reading) the result list before calling. DocumentContext turns one row into a
 * wire size record, and ParameterPushRunLoader loads run elements from the active document.
 */
using Autodesk.Revit.DB;
using DevExpress.Utils;
using DevExpress.XtraDialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using alleBex.Core.Revit;
using alleBex.Core.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace alleBex.Electrical.Revit.ParameterPush.Forms
{
    /// <summary>
    /// Represents the parameter push configuration window.
    /// </summary>
    internal sealed partial class ParameterPushConfiguration
        : ValidatableForm, 
        IParameterPushSource<ParameterPushData>, 
        IDialogSettings
    {
        /// <summary>
        /// Header texts of the run sheet. The string value is what appears in the sheet, not the
        /// constant name; for example, Size is written as "Size(Inches)".
        /// </summary>
        private static class RunExcelColumnNames
        {
            public const string Id = "Id";
            public const string System = "System";
            public const string Start = "Start";
            public const string Finish = "Finish";
            public const string ParallelQuantity = "ParallelQuantity";
            public const string Size = "Size(Inches)";
            public const string Type = "Type";
            public const string WireFillId = "WireFillId";
            public const string Material = "Material";
            public const string Insulation = "Insulation";
            public const string Voltage = "Voltage";
            public const string Amperage = "Amperage";
            public const string WireDescription = "WireDescription";
            public const string ConduitFill = "ConduitFill";
            public const string EstimatedLength = "EstimatedLength";
            public const string ModeledLength = "ModeledLength";
            public const string InstalledLength = "InstalledLength";
            public const string MakeupLength = "MakeupLength";
            public const string OrderLength = "OrderLength";
            public const string Status = "Status";
            public const string Circuit = "Circuit";
            public const string Notes = "Notes";
        }

        /// <summary>
        /// Header texts of the wire size sheet. Gauge is headed "AWG" in the sheet.
        /// </summary>
        private static class WireSizeExcelColumnNames
        {
            public const string Material = "Material";
            public const string Insulation = "Insulation";
            public const string Ampacity = "Ampacity";
            public const string Gauge = "AWG";
            public const string WireDiameter = "Wire Diameter";
        }

        /// <summary>
        /// Header texts of the wire specification sheet. Most conductor kinds have both a quantity
        /// column and a size column.
        /// </summary>
        private static class WireSpecExcelColumnNames
        {
            public const string Name = "Wire Specification Name";
            public const string Material = "Material";
            public const string FeederId = "Feeder Id";
            public const string Amperage = "Amperage";
            public const string PhaseQuantity = "Phase Qty";
            public const string PhaseSize = "Phase Size";
            public const string NeutralQuantity = "Neutral Qty";
            public const string NeutralSize = "Neutral Size";
            public const string GroundQuantity = "Ground Qty";
            public const string GroundSize = "Ground Size";
            public const string IsoGroundQuantity = "Iso Ground Qty";
            public const string IsoGroundSize = "Iso Ground Size";
            public const string ParallelQuantity = "Parallel Qty";
            public const string ConduitSize = "Conduit Size";
        }

        /// <summary>
        /// Used to build wire size records from a worksheet row for the document.
        /// </summary>
        internal sealed partial class DocumentContext
        {
            /// <summary>
            /// Reads one wire size record from excelRow, looking up each column through headers.
            /// Two of the values are resolved against document by ConnectorFilters.ParseSizeValue, so the
            /// same row can give different results in different documents.
            /// </summary>
            internal WireSizeData BuildWireSize(IParameterStore worksheet, Dictionary<string, int> headers, int excelRow)
            {
                // Five cells are read from the same row. Three are kept as cleaned text, and two
                // are parsed as sizes against the document.
                WireSizeData wireSize = InstanceHolderNine3.Create();
                LazyLoader.Assign(wireSize, InstanceHolder723.Clean(worksheet.GetCellValue<string>(excelRow, SingletonHolder0547.Lookup(headers, MessageCatalog.GetString(289795)))));
                SessionCache.Assign(wireSize, InstanceHolder723.Clean(worksheet.GetCellValue<string>(excelRow, SingletonHolder0547.Lookup(headers, MessageCatalog.GetString(413665)))));
                ProtectedSingletonE.Assign(wireSize, ConnectorFilters.ParseSizeValue(worksheet.GetCellValue<string>(excelRow, SingletonHolder0547.Lookup(headers, MessageCatalog.GetString(414081))), document, InstanceHolder050.Create()));
                ProtectedInstanceHolder3.Assign(wireSize, InstanceHolder723.Clean(worksheet.GetCellValue<string>(excelRow, SingletonHolder0547.Lookup(headers, MessageCatalog.GetString(414098)))));
                SentinelEta.Assign(wireSize, ConnectorFilters.ParseSizeValue(worksheet.GetCellValue<string>(excelRow, SingletonHolder0547.Lookup(headers, MessageCatalog.GetString(414105))), document, StateHolder79.Create()));
                // This runs after all five field assignments, so the state set here is the one the
                // returned record carries.
                DestinationTabLinker.SetTrackerState(wireSize, (ChangeTrackerState)StateCodes.GetConstant(132840));
                return wireSize;
            }
        }

        /// <summary>
        /// Used to load the run data for the active document.
        /// </summary>
        internal sealed class ParameterPushRunLoader
        {
            /// <summary>
            /// Passed straight through as the third argument of LoadElements. It must be set before
            /// PushRuns is called.
            /// </summary>
            public bool skipLoadRuns;

            public ParameterPushRunLoader()
            {
            }

            /// <summary>
            /// Loads elements into runData from the active document, using options built with the
            /// cached element filter.
            /// </summary>
            internal void PushRuns(ParameterPushRunData runData)
            {
                runData.LoadElements(
                    ActiveDocumentContext.ActiveDocument, 
                    new ParameterOptions(ActiveDocumentContext.ActiveDocument, StateCodes.GetConstant(132844) != 0, ElementFilterCache.ElementFilter), 
                    skipLoadRuns, 
                    StateCodes.GetConstant(132848) != 0);
            }
        }

        /// <summary>
        /// Used to perform the outputting of data to an Excel file.
        /// </summary>
        /// <typeparam name="T">The type of the data records.</typeparam>
        private sealed class DataRecordWriter<T> where T : ExportSetting
        {
            public IParameterStore worksheet;

            /// <summary>
            /// Called once per record with the target row. It receives the header map so it can
            /// look up each value's column by header text.
            /// </summary>
            public Action<IParameterStore, Dictionary<string, int>, int, T> outputDataRecord;

            /// <summary>
            /// Column for the next header cell. WriteNextHeader advances it after each write, so
            /// headers appear in the order they are written.
            /// </summary>
            public int headerColumn;

            public T[] dataToExport;

            public Dictionary<string, int> headers;

            /// <summary>
            /// Row for the next record. The caller sets the starting row, and WriteRecords advances
            /// it, so a second call continues below the first batch.
            /// </summary>
            public int excelRow;

            public DataRecordWriter()
            {
            }

            /// <summary>
            /// Writes header into the fixed header row at the current column, then moves the column
            /// counter forward.
            /// </summary>
            internal void WriteNextHeader(string header)
            {
                IParameterStore targetWorksheet = worksheet;
                int row = StateCodes.GetConstant(132852);
                // The current column is captured before the counter is advanced, so this header
                // uses the old value.
                int column = headerColumn;
                headerColumn = column + StateCodes.GetConstant(132856);
                targetWorksheet.SetCellValue(row, column, header);
            }

            /// <summary>
            /// Writes every record in dataToExport in array order, one row each, with one progress
            /// step per record.
            /// </summary>
            internal void WriteRecords(alleBex.Core.Revit.UI.Forms.ProgressTrackerDialog progressDialog)
            {
                T[] records = dataToExport;
                for (int i = StateCodes.GetConstant(132860); i < records.Length; i += StateCodes.GetConstant(132868))
                {
                    T record = records[i];
                    // The delegate decides which cells to fill. This loop only supplies the row
                    // and moves it forward afterwards.
                    outputDataRecord(worksheet, headers, excelRow, record);
                    excelRow += StateCodes.GetConstant(132864);
                    progressDialog.Increment();
                }
            }
        }

        /// <summary>
        /// Used to perform data collection for the Excel file inputs.
        /// </summary>
        /// <typeparam name="T">The type of the data records.</typeparam>
        private sealed class DataRecordReader<T> where T : ExportSetting
        {
            /// <summary>
            /// Current row while reading. ReadRecords resets it, so earlier values are ignored.
            /// </summary>
            public int excelRow;

            public IParameterStore worksheet;

            /// <summary>
            /// Header of the column that marks a row as holding data and sets where the scan ends.
            /// </summary>
            public string primaryColumnHeader;

            public Func<IParameterStore, Dictionary<string, int>, int, T> getNewDataRecord;

            public Dictionary<string, int> headers;

            /// <summary>
            /// Must be created by the caller before ReadRecords runs; records are appended to it,
            /// not replacing it.
            /// </summary>
            public List<T> newData;

            public DataRecordReader()
            {
            }

            /// <summary>
            /// Scans from the start row down to the last data row of the primary column, adding
            /// each non-null record built from a non-empty row.
            /// </summary>
            internal void ReadRecords(alleBex.Core.Revit.UI.Forms.ProgressTrackerDialog progressDialog)
            {
                excelRow = StateCodes.GetConstant(132872);
                // The last data row is looked up again on every pass rather than once before the
                // loop.
                while (excelRow <= worksheet.GetLastDataRow(SingletonHolder0547.Lookup(headers, primaryColumnHeader)))
                {
                    // Rows whose primary cell is empty after cleaning are skipped, but they still
                    // advance the row and the progress dialog.
                    if (!NameEquality.IsEmpty(InstanceHolder723.Clean(worksheet.GetCellValue<string>(excelRow, SingletonHolder0547.Lookup(headers, primaryColumnHeader)))))
                    {
                        T record = getNewDataRecord(worksheet, headers, excelRow);
                        // The delegate may return null to drop a row; such rows are neither
                        // validated nor added.
                        if (record != null)
                        {
                            // Validation runs before the record is added, so every record in
                            // newData has been through it.
                            DestinationTabLinker.Validate(record);
                            newData.Add(record);
                        }
                    }
                    // Progress counts every row scanned, including skipped ones, not just records
                    // added.
                    progressDialog.Increment();
                    excelRow += StateCodes.GetConstant(132876);
                }
            }
        }

        private static class SharedActions
        {
            /// <summary>
            /// Static field, so one value is shared by every instance of the window.
            /// </summary>
            public static Action PendingAction;
        }
    }
}
