/*
 * Counts grid rows for a custom summary: Begin zeroes the count, Aggregate adds one per row, and
 * End returns the count as a decimal.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace miraVio.AppFramework.UI.Controls
{
    public class uniCalculatorCnt : ICustomSummaryCalculator
    {
        string IUD_ColNm = "cud_char";
        private decimal _count;

        public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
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

            // Only rows whose cud_char cell is "D" are skipped. Unlike the other calculators, rows
            // with a null cell still count, and a band without that column counts every row.
            if (rowStatus == "D")
                return;

            try
            {
                _count++;

            }
            catch (Exception e)
            {

                throw e;

            }



        }

        public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            return _count;
        }
    }
}
