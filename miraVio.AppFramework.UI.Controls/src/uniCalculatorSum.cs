/*
 * Totals a numeric grid column for a custom summary: Begin zeroes the total, Aggregate adds each
 * row's value, and End returns it. Rows whose cud_char cell is "D" and cells with a database null
 * add nothing.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace miraVio.AppFramework.UI.Controls
{
    public class uniCalculatorSum : ICustomSummaryCalculator
    {
        private decimal _totals;
        string IUD_ColNm = "cud_char";
        public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            _totals = new decimal(0);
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
                // A value that Convert.ToDecimal cannot read throws out of the summary. With no
                // values the total stays 0, and 2, a null and 5 give 7.
                decimal rowCellValue = Convert.ToDecimal(rowValue);
                _totals += rowCellValue;

            }
            catch (Exception e)
            {

                throw e;

            }



        }

        public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            return _totals;
        }
    }
}
