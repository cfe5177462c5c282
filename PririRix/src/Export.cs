/*
 * Copies a DataGridView's column headers and cell texts into a new Excel workbook through Office
 * interop. It then asks the user where to save the file, and only writes it on OK. Errors are
 * shown in a message box and not passed to the caller. Excel is quit on every path.
 */
using System;

using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Data.OleDb;



namespace PririRix
{
    public static class Export
    {
        public static void ExportToExcel(DataGridView pGrid, string pFileNameHeader)
        {
            // A new Excel instance is started on every call. The finally block ends it, whether
            // the export succeeds or fails.
            Microsoft.Office.Interop.Excel.Application excelapp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            Microsoft.Office.Interop.Excel.Workbook excelWorkBook = excelapp.Workbooks.Add(System.Type.Missing);
            Microsoft.Office.Interop.Excel.Worksheet excelWorkSheet = null;

            try
            {
                excelWorkSheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWorkBook.ActiveSheet;
                excelWorkSheet.Name = pFileNameHeader;
                int iRow = 1;
                int iCol = 1;

                //Create all columnheaders
                for (int r = 0; r <= pGrid.Rows.Count; r++)
                {
                    for (int i = 0; i < pGrid.Columns.Count; i++)
                    {
                        // The first pass (r = 0) fills sheet row 1 with headers. Each later pass
                        // writes grid row r-1 into sheet row r+1, so a grid with 2 rows fills
                        // sheet rows 1 to 3.
                        if (iRow == 1)
                        {
                            excelWorkSheet.Cells[iRow, iCol] = pGrid.Columns[i].HeaderText;
                        }
                        else
                        {
                            // A null cell becomes an empty string. Any other value is written as
                            // its ToString text, so every exported cell holds text.
                            excelWorkSheet.Cells[iRow, iCol] = (pGrid.Rows[r - 1].Cells[i].Value == null ? "" : pGrid.Rows[r - 1].Cells[i].Value.ToString());
                        }
                        iCol++;
                    }
                    // Returns to column 1 and moves down one sheet row before the next grid row.
                    iCol = 1;
                    iRow += 1;

                }

                SaveFileDialog ExcelSaveFile = new SaveFileDialog();
                // The suggested name is the header, an underscore, a yyyy-MM-dd_HHmmss timestamp,
                // then the literal "Excel" with no separator. The .xlsx extension comes from the
                // chosen filter.
                ExcelSaveFile.FileName = pFileNameHeader + "_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + "Excel";
                ExcelSaveFile.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                ExcelSaveFile.FilterIndex = 1;

                // If the dialog is cancelled, nothing is saved, no confirmation is shown and the
                // workbook is discarded when Excel quits.
                if (ExcelSaveFile.ShowDialog() == DialogResult.OK)
                {
                    excelWorkBook.SaveAs(ExcelSaveFile.FileName,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value,
                    XlSaveAsAccessMode.xlNoChange,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value);

                    System.Windows.Forms.MessageBox.Show("저장 완료.");

                }
            }
            catch (Exception ex)
            {
                // Any exception, including interop errors from Excel, is shown to the user and
                // swallowed. The caller gets no sign that the export failed.
                System.Windows.Forms.MessageBox.Show(ex.Message);

            }
            finally
            {
                excelapp.Quit();
                excelWorkBook = null;
                excelapp = null;
            }
        }
    }

}
