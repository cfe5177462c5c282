/*
 * Finds the smallest numeric value in a grid column across the rows passed to Aggregate between
 * Begin and End. Rows whose cud_char cell is "D" and cells with a database null are ignored.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace miraVio.AppFramework.UI.Controls
{
    public class uniCalculatorMin : ICustomSummaryCalculator
    {
        private decimal _minValue;
        string IUD_ColNm = "cud_char";
        /// <summary>
        /// Number of values taken so far; it marks the first value so that value can seed the
        /// minimum.
        /// </summary>
        private decimal _count;

        public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            _minValue = new decimal(0);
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
                // A value that cannot convert to decimal throws out of the summary.
                decimal rowCellValue = Convert.ToDecimal(rowValue);
                _count++;
                // Seeding from the first value keeps all-positive columns right: 3 and 7 give 3,
                // not the reset value 0.
                if (_count == 1)
                {
                    _minValue = rowCellValue;
                }
                else
                {
                    if (_minValue > rowCellValue)
                    {
                        _minValue = rowCellValue;
                    }
                }

            }
            catch (Exception e)
            {

                throw e;

            }



        }

        public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            // With no values counted the summary is null rather than 0.
            if (_count == 0)
            {
                return null;
            }
            else
            {
                return _minValue;
            }

        }
    }
}
