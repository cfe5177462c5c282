/*
 * Supplies a fixed summary text instead of a computed value. The text given to the constructor is
 * what End returns, and Begin and Aggregate do nothing, so the rows never change it.
 */
using Infragistics.Win.UltraWinGrid;

namespace miraVio.AppFramework.UI.Controls
{
    public class uniCalculatorUsr : ICustomSummaryCalculator
    {
        public string summaryText = string.Empty;

        public uniCalculatorUsr(string sumText)
        {
            summaryText = sumText;
        }

        public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {

        }

        public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
        {

        }

        public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
        {
            return summaryText;
        }
    }
}
