using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Microsoft.VisualBasic;

namespace alleBex
{
    /// <summary>
    /// Creates, reads and closes Excel workbooks through Excel's automation.
    /// </summary>
    internal static class ExcelFileHelper
    {
        /// <summary>
        /// The file the user picks to save to, or null when the prompt is cancelled.
        /// </summary>
        internal static string PromptForSaveLocation(IWin32Window owner, string folder, string filter, string title, bool overwritePrompt)
        {
            using (var dialog = new XtraSaveFileDialog { InitialDirectory = folder, Filter = filter, Title = title, OverwritePrompt = overwritePrompt })
            {
                return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.FileName : null;
            }
        }

        /// <summary>
        /// Starts Excel with a new workbook, keyed by the file it is to be saved as, and its first
        /// worksheet; false when Excel cannot be started.
        /// </summary>
        internal static bool TryCreateWorkbook(string file, out IComSession session, out ComNode workbook, out ComItem worksheet)
        {
            session = null;
            workbook = null;
            worksheet = null;
            if (!TryStartExcel(out ExcelSession excel))
            {
                return false;
            }
            session = excel;
            object book = Interaction.CallByName(Interaction.CallByName(excel.Application, "Workbooks", CallType.Get), "Add", CallType.Method);
            workbook = new ComNode(ref session, ref book, file);
            object sheet = Interaction.CallByName(book, "ActiveSheet", CallType.Get);
            worksheet = new ComItem(ref workbook, ref sheet, Convert.ToString(Interaction.CallByName(sheet, "Name", CallType.Get)));
            return true;
        }

        /// <summary>
        /// Leaves the workbook open in Excel for the user, or closes it unsaved and quits Excel.
        /// </summary>
        internal static void CloseWorkbook(IComSession session, ComNode workbook, bool show)
        {
            if (show)
            {
                Interaction.CallByName(((ExcelSession)session).Application, "Visible", CallType.Let, true);
                return;
            }
            Interaction.CallByName(workbook.Value, "Close", CallType.Method, false);
            session.Cleanup();
        }

        /// <summary>
        /// The rows of the workbook's first worksheet below its header row, each by the header's
        /// column names; false with the reason when the file cannot be read.
        /// </summary>
        internal static bool TryReadRows(string file, out List<Dictionary<string, string>> rows, out string errorMessage)
        {
            rows = new List<Dictionary<string, string>>();
            errorMessage = null;
            if (!TryStartExcel(out ExcelSession excel))
            {
                return false;
            }
            try
            {
                object book = Interaction.CallByName(Interaction.CallByName(excel.Application, "Workbooks", CallType.Get), "Open", CallType.Method, file);
                object sheet = Interaction.CallByName(book, "ActiveSheet", CallType.Get);
                if (Interaction.CallByName(Interaction.CallByName(sheet, "UsedRange", CallType.Get), "Value2", CallType.Get) is object[,] cells)
                {
                    int firstRow = cells.GetLowerBound(0);
                    int firstColumn = cells.GetLowerBound(1);
                    for (int row = firstRow + 1; row <= cells.GetUpperBound(0); row++)
                    {
                        var values = new Dictionary<string, string>();
                        for (int column = firstColumn; column <= cells.GetUpperBound(1); column++)
                        {
                            values[Convert.ToString(cells[firstRow, column])] = Convert.ToString(cells[row, column]) ?? "";
                        }
                        rows.Add(values);
                    }
                }
                Interaction.CallByName(book, "Close", CallType.Method, false);
                return true;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            finally
            {
                excel.Cleanup();
            }
        }

        private static bool TryStartExcel(out ExcelSession excel)
        {
            Type excelType = Type.GetTypeFromProgID("Excel.Application");
            excel = excelType == null ? null : new ExcelSession(Activator.CreateInstance(excelType));
            return excel != null;
        }

        /// <summary>
        /// A running Excel; Cleanup quits it.
        /// </summary>
        private sealed class ExcelSession : IComSession
        {
            internal ExcelSession(object application)
            {
                Application = application;
            }

            internal object Application { get; }

            public void Cleanup()
            {
                Interaction.CallByName(Application, "Quit", CallType.Method);
                Marshal.ReleaseComObject(Application);
            }
        }
    }
}
