// Stand-in for Microsoft.Office.Interop.Excel: a workbook of cell values saved as .xlsx through MiniExcel.
using System;
using System.Collections.Generic;
using MiniExcelLibs;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public class Application
    {
        private Workbooks oWorkbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return oWorkbooks; }
        }

        /// <summary>
        /// Clears the workbook list only, unlike Excel's Quit, which also closes the Excel
        /// application.
        /// </summary>
        public void Quit()
        {
            oWorkbooks.Clear();
        }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks : List<Workbook>
    {
        public Workbook Add(object Template)
        {
            Workbook oBook = new Workbook();
            base.Add(oBook);
            return oBook;
        }
    }

    public class Workbook
    {
        private Worksheet oSheet = new Worksheet("Sheet1");

        public object ActiveSheet
        {
            get { return oSheet; }
        }

        /// <summary>
        /// Writes the sheet into one .xlsx file, cell [1,1] at A1; empty cells stay empty.
        /// </summary>
        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended, object CreateBackup,
            XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage, object TextVisualLayout, object Local)
        {
            // Every argument but Filename is ignored and the file is always .xlsx, unlike Excel,
            // which honours FileFormat, the passwords and the other options.
            Dictionary<string, object> dicSheets = new Dictionary<string, object>();
            dicSheets.Add(oSheet.Name, oSheet.Cells.ToRows());
            MiniExcel.SaveAs(Filename.ToString(), dicSheets, false, "Sheet1", ExcelType.XLSX, new MiniExcelLibs.OpenXml.OpenXmlConfiguration { AutoFilter = false, FreezeRowCount = 0 }, true);
        }
    }

    public class Worksheet
    {
        private string szName;
        private Range oCells = new Range();

        public Worksheet(string pName)
        {
            szName = pName;
        }

        public string Name
        {
            get { return szName; }
            set
            {
                // Excel refuses empty names, names over 31 characters and the characters : \ / ? * [ ]
                if (string.IsNullOrEmpty(value) || value.Length > 31 || value.IndexOfAny(new char[] { ':', '\\', '/', '?', '*', '[', ']' }) >= 0)
                {
                    // An invalid name throws ArgumentException here, where Excel's interop raises
                    // a COMException.
                    throw new ArgumentException("시트 이름이 올바르지 않습니다: " + value);
                }
                szName = value;
            }
        }

        public Range Cells
        {
            get { return oCells; }
        }
    }

    public class Range
    {
        private SortedDictionary<int, SortedDictionary<int, object>> dicRows = new SortedDictionary<int, SortedDictionary<int, object>>();

        /// <summary>
        /// Rows and columns count from 1, as in Excel.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            // Reading gives the stored value itself (null for an empty cell), unlike Excel, whose
            // Cells[row, column] gives a Range object.
            get
            {
                SortedDictionary<int, object> dicRow;
                object oValue = null;
                if (dicRows.TryGetValue(Convert.ToInt32(RowIndex), out dicRow))
                {
                    dicRow.TryGetValue(Convert.ToInt32(ColumnIndex), out oValue);
                }
                return oValue;
            }
            set
            {
                int nRow = Convert.ToInt32(RowIndex);
                int nCol = Convert.ToInt32(ColumnIndex);
                if (nRow < 1 || nCol < 1)
                {
                    throw new ArgumentOutOfRangeException("RowIndex", "셀 위치는 1부터 시작합니다.");
                }
                if (!dicRows.ContainsKey(nRow))
                {
                    dicRows.Add(nRow, new SortedDictionary<int, object>());
                }
                dicRows[nRow][nCol] = value;
            }
        }

        // Rows 1..last, each a column-letter keyed row, for MiniExcel.
        internal List<Dictionary<string, object>> ToRows()
        {
            List<Dictionary<string, object>> lstRows = new List<Dictionary<string, object>>();
            int nLastRow = 0, nLastCol = 0;
            foreach (KeyValuePair<int, SortedDictionary<int, object>> kvRow in dicRows)
            {
                nLastRow = kvRow.Key;
                foreach (int nCol in kvRow.Value.Keys)
                {
                    nLastCol = Math.Max(nLastCol, nCol);
                }
            }
            for (int r = 1; r <= nLastRow; r++)
            {
                Dictionary<string, object> dicRow = new Dictionary<string, object>();
                for (int c = 1; c <= nLastCol; c++)
                {
                    dicRow.Add(ColumnName(c), this[r, c]);
                }
                lstRows.Add(dicRow);
            }
            return lstRows;
        }

        private static string ColumnName(int nCol)
        {
            string szName = "";
            for (; nCol > 0; nCol = (nCol - 1) / 26)
            {
                szName = (char)('A' + (nCol - 1) % 26) + szName;
            }
            return szName;
        }
    }
}
