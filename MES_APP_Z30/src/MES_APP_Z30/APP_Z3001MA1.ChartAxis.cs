/*
 * Fits a chart axis range and tick spacing to a data range, and defines key-name constants and a
 * grid resize handler for the control. CHART_Set rounds the data maximum up to a multiple of a
 * rounded tick size, snaps the minimum down onto a tick boundary, and writes range, interval and
 * custom range type to the axes chosen by a flag. GetDiv supplies the power of ten used to round
 * the tick and minimum to their leading digit. The remaining members are string constants and a
 * resize handler.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using PririRix;
using BranoVia;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Shared.Styles;
 
namespace MES_APP_Z30
{
    public partial class APP_Z3001MA1 : UserControl
    {
        #region CHART_Set()
        /// <summary>
        /// pMax and pMin are the data extremes to show; pFlag names the axis or axis pair to
        /// configure ("Y", "Y2", "YY2", "X", "X2", "XX2"), and any other value leaves the chart
        /// unchanged.
        /// </summary>
        private void CHART_Set(UltraChart pChart, decimal pMax, decimal pMin, string pFlag)
        {
            decimal wMaxValue = pMax;
            decimal wMinValue = pMin;
            // Five ticks is only the starting target; the count is recomputed once the tick size
            // is rounded.
            int    wMemoriCnt = 5;
            decimal wTick     = 0;    //★ Memory 1칸의 크기(눈금 간격)


            //--------------------------------------------------------
            //★ 최대 값 / 최소 값 보정
            //--------------------------------------------------------
            wMaxValue = System.Math.Ceiling(wMaxValue);

            // A zero maximum would make the tick zero, so a span of 100 is used instead, which
            // gives five ticks of 20.
            if (wMaxValue == 0)
            {
                wMaxValue = 100;
            }

            // Truncate moves toward zero, so 3.7 becomes 3 and -3.7 becomes -3.
            wMinValue = System.Math.Truncate(wMinValue);



            //--------------------------------------------------------
            //★ 눈금 1칸의 간격(Tick 값) 보저
            //--------------------------------------------------------
            wTick = System.Math.Ceiling(wMaxValue / wMemoriCnt);
            // The digit count of the raw tick picks the rounding unit; for pMax 437, Ceiling(437 /
            // 5) = 88, which has two digits.
            int wItem = wTick.ToString().Length;

            // GetDiv(1) returns 10, so the tick is rounded to its leading digit.
            Decimal wDivValue = GetDiv(wItem - 1);

            // Math.Round on decimal rounds halves to even, so 8.8 gives 9 and a tick of 90, while
            // 25 would become 20 and 35 would become 40.
            wTick = System.Math.Round(wTick / wDivValue) * wDivValue;

            if(wTick > 0)
            {
                // The count is recomputed so that count * tick reaches the maximum; 437 / 90 =
                // 4.86 gives 5.
                wMemoriCnt = Convert.ToInt32(System.Math.Ceiling(wMaxValue / wTick));
            }
            
            // For the example, the axis maximum becomes 90 * 5 = 450, a whole number of ticks at
            // or above the data maximum.
            wMaxValue = wTick * wMemoriCnt;



            //--------------------------------------------------------
            //★ 최소 값 보정
            //--------------------------------------------------------
            wItem = wMinValue.ToString().Length;

            // A minimum of 243 has three characters, so the divisor is 100 and the value rounds to
            // 200.
            wDivValue = GetDiv(wItem - 1);

            // A one-character minimum (0 to 9) is taken as 0.
            if(wItem <= 1)
            {
                wMinValue = 0;
            }
            else
            {
                wMinValue = System.Math.Round(wMinValue / wDivValue) * wDivValue;
            }

            // A negative minimum extends the axis down by whole ticks so the data stays visible.
            if(pMin < 0)
            {
                // This uses the raw pMin, not the truncated value; pMin -12 with tick 90 gives
                // Floor(-0.13) = -1, so the minimum is -90 and the count grows by one.
                wMinValue = System.Math.Floor(pMin / wTick) * wTick;
                wMemoriCnt -= Convert.ToInt32(wMinValue / wTick);
            }
            else if(wMinValue / wTick < 1)
            {
                // A minimum below one tick drops the axis to zero.
                wMinValue = 0;
            }
            else
            {
                //--------------------------------------------------------
                // ★두개의 값을 더 Memry 1칸에 해당하는 값을 구한다. 
                //--------------------------------------------------------
                int  wTMP_Int = Convert.ToInt32(System.Math.Truncate(wMinValue / wTick / 2));
                
                // Only half of the whole ticks below the minimum are cut; a minimum of 200 with
                // tick 90 gives Truncate(1.11) = 1, so the axis starts at 90 and still shows
                // values up to 200 with room below.
                wMinValue = wTMP_Int * wTick;
                
                //--------------------------------------------------------
                //★눈금의 갯수도 한칸 뺀다. 
                //--------------------------------------------------------
                wMemoriCnt -= wTMP_Int; 
            }

            //--------------------------------------------------------
            // ★ 챠트를 그린다. 
            //--------------------------------------------------------
            switch(pFlag)
            {
                // The pair flags give both axes the same range and interval, so the two scales
                // line up.
                case "YY2":
                    pChart.Axis.Y.RangeMax = Convert.ToDouble(wMaxValue);
                    pChart.Axis.Y.RangeMin = Convert.ToDouble(wMinValue);
                    pChart.Axis.Y.TickmarkInterval = Convert.ToDouble(wTick);
                    pChart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
                    // The Custom range type makes the chart use the RangeMin and RangeMax set
                    // above instead of its own automatic range.
                    pChart.Axis.Y.RangeType = AxisRangeType.Custom;

                    pChart.Axis.Y2.RangeMax = Convert.ToDouble(wMaxValue);
                    pChart.Axis.Y2.RangeMin = Convert.ToDouble(wMinValue);
                    pChart.Axis.Y2.TickmarkInterval = Convert.ToDouble(wTick);
                    pChart.Axis.Y2.TickmarkStyle = AxisTickStyle.Smart;
                    pChart.Axis.Y2.RangeType = AxisRangeType.Custom;
                    break;
                    
                case "Y":
                    pChart.Axis.Y.RangeMax = Convert.ToDouble(wMaxValue);
                    pChart.Axis.Y.RangeMin = Convert.ToDouble(wMinValue);
                    pChart.Axis.Y.TickmarkInterval = Convert.ToDouble(wTick);
                    pChart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;
                    pChart.Axis.Y.RangeType = AxisRangeType.Custom;
                    break;

                case "Y2":
                    pChart.Axis.Y2.RangeMax = Convert.ToDouble(wMaxValue);
                    pChart.Axis.Y2.RangeMin = Convert.ToDouble(wMinValue);
                    pChart.Axis.Y2.TickmarkInterval = Convert.ToDouble(wTick);
                    pChart.Axis.Y2.TickmarkStyle = AxisTickStyle.Smart;
                    pChart.Axis.Y2.RangeType = AxisRangeType.Custom;
                    break;

                case "XX2":
                    pChart.Axis.X.RangeMax = Convert.ToDouble(wMaxValue);
                    pChart.Axis.X.RangeMin = Convert.ToDouble(wMinValue);
                    pChart.Axis.X.TickmarkInterval = Convert.ToDouble(wTick);
                    pChart.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
                    pChart.Axis.X.RangeType = AxisRangeType.Custom;

                    pChart.Axis.X2.RangeMax = Convert.ToDouble(wMaxValue);
                    pChart.Axis.X2.RangeMin = Convert.ToDouble(wMinValue);
                    pChart.Axis.X2.TickmarkInterval = Convert.ToDouble(wTick);
                    pChart.Axis.X2.TickmarkStyle = AxisTickStyle.Smart;
                    pChart.Axis.X2.RangeType = AxisRangeType.Custom;
                    break;

                case "X":
                    pChart.Axis.X.RangeMax = Convert.ToDouble(wMaxValue);
                    pChart.Axis.X.RangeMin = Convert.ToDouble(wMinValue);
                    pChart.Axis.X.TickmarkInterval = Convert.ToDouble(wTick);
                    pChart.Axis.X.TickmarkStyle = AxisTickStyle.Smart;
                    pChart.Axis.X.RangeType = AxisRangeType.Custom;
                    break;

                case "X2":
                    pChart.Axis.X2.RangeMax = Convert.ToDouble(wMaxValue);
                    pChart.Axis.X2.RangeMin = Convert.ToDouble(wMinValue);
                    pChart.Axis.X2.TickmarkInterval = Convert.ToDouble(wTick);
                    pChart.Axis.X2.TickmarkStyle = AxisTickStyle.Smart;
                    pChart.Axis.X2.RangeType = AxisRangeType.Custom;
                    break;

            }
        }
        #endregion

        #region GetDiv() -> 자리수에 해당하는 DIV 값을 구한다.
        /// <summary>
        /// Returns 10 raised to pValue by building the digits as text; zero or a negative pValue
        /// skips the loop and returns 1.
        /// </summary>
        private decimal GetDiv(int pValue)
        {
            string   wValueStr = "";

            for (int wCnt = 0; wCnt < pValue; wCnt++)
            {
                wValueStr += "0";
            }

            // The leading "1" turns the run of zeros into the power of ten, e.g. pValue 2 gives
            // "100".
            wValueStr = "1" + wValueStr;

            return Convert.ToDecimal(wValueStr);
        }
        #endregion

        #region 값 전달 항목명
        /// <summary>
        /// Each constant's value equals its name, so these key strings cannot be misspelled where
        /// they are used.
        /// </summary>
        public struct GetValueName
        {
            public const string PLANT_CD = ("PLANT_CD");
            public const string ITEM_CD = ("ITEM_CD");
            public const string RESULT_NO = ("RESULT_NO");
        }

        /// <summary>
        /// Key names of the same form for the set direction, covering plant, work center, facility
        /// and worker codes.
        /// </summary>
        public struct SetValueName
        {
            public const string PLANT_CD = ("PLANT_CD");
            public const string WC_MGR = ("WC_MGR");
            public const string WC_CD = ("WC_CD");
            public const string FACILITY_CD = ("FACILITY_CD");
            public const string WORKER_CD = ("WORKER_CD");
        }
        #endregion

        #region 그리드 배경색 설정
        /// <summary>
        /// Column key for the ROW_NAME column of Grid1.
        /// </summary>
        public struct grid1_COLUMN
        {
            public const string ROW_NAME = ("ROW_NAME");
        }
        #endregion

        #region 그리드 크기 변경시
        /// <summary>
        /// The handler has the standard EventHandler signature and passes Grid1 itself, not sender,
        /// to PririRix.Util.Grid_Resize.
        /// </summary>
        private void Grid1_Resize(object sender, EventArgs e)
        {
            // Set Column Width
            PririRix.Util.Grid_Resize(Grid1);
        }
        #endregion
    }
}
