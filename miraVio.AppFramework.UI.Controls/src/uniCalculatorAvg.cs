/*
 * Averages a numeric grid column for an Infragistics custom summary: Begin resets the running
 * total and count, Aggregate is called once per row, and End divides. Rows whose cud_char cell is
 * "D" and cells holding a database null are left out of both the total and the count.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace miraVio.AppFramework.UI.Controls
{
    public class uniCalculatorAvg : ICustomSummaryCalculator
    {
        private decimal _totals;
        string IUD_ColNm = "cud_char";
        private decimal _count;

        public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            _totals = new decimal(0);
            _count = new decimal(0);
        }

        public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
        {
            string rowStatus = string.Empty;
            if (summarySettings.SourceColumn.Band.Columns.Contains(IUD_ColNm))
            {
                rowStatus = row.GetCellValue(summarySettings.SourceColumn.Band.Columns[IUD_ColNm]) as string;
            }
            else
            {
                rowStatus = "";
            }

            object rowValue = row.Cells[summarySettings.SourceColumn].Value;

            if (rowValue is System.DBNull)
                return;

            if (rowStatus == "D")
                return;

            try
            {
                // A value that Convert.ToDecimal cannot read throws out of the summary.
                decimal rowCellValue = Convert.ToDecimal(rowValue);
                _totals += rowCellValue;
                _count++;

            }
            catch (Exception e)
            {

                throw e;

            }



        }

        public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            // With no counted rows the result is the integer 0. Otherwise, for values 2, 4 and a
            // null, it is 6 / 2 = 3.
            if (_count == 0)
            {
                return 0;
            }
            else
            {
                return _totals/_count;
            }
        }
    }
}
