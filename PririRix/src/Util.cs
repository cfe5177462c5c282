/*
 * Static helpers for DataGridView. They stretch or shrink the visible columns to fill the grid's
 * width, and size the visible rows to fill its height, either proportionally or evenly for a
 * minimum row count. ScanLotReplace passes a scanned lot string to DD.ReplaceChange under the key
 * "SCAN".
 */
using System;
using System.Windows.Forms;

namespace PririRix
{
    public class Util
    {
        /// <summary>
        /// DataGridView안에 Column의 Visible 상태를 체크하여 width 조정
        /// </summary>
        /// <param name="pGrid"></param>
        public static void Grid_Resize(DataGridView pGrid)
        {
            if (pGrid.Columns.Count == 0) return;

            //grid의 Width 
            int iGridWidth = (pGrid.Width - 20);

            int iTotWidth = 0;

            // The usable width is the grid width minus 20, and also minus the row header width
            // when row headers are shown.
            if (pGrid.RowHeadersVisible)
            {
                iGridWidth -= pGrid.RowHeadersWidth;
            }

            for (int i = 0; i < pGrid.Columns.Count; i++)
            {
                if (pGrid.Columns[i].Visible)
                {
                    iTotWidth += pGrid.Columns[i].Width;
                }
            }

            for (int i = 0; i < pGrid.Columns.Count; i++)
            {
                if (pGrid.Columns[i].Visible)
                {
                    // Each visible column keeps its share of the total visible width. With 400
                    // usable and widths 50 and 150 (total 200), the new widths are 100 and 300. If
                    // no column is visible, no division takes place. Rounding each column
                    // separately can leave the total a pixel off.
                    pGrid.Columns[i].Width = Convert.ToInt32(((decimal)iGridWidth) * (Convert.ToDecimal(pGrid.Columns[i].Width) / iTotWidth));
                }
            }
        }

        /// <summary>
        /// DataGridView안에 Row의 Visible 상태를 체크하여 height 조정
        /// </summary>
        /// <param name="pGrid">Grid 아이디</param>
        /// <param name="pRowMinCount">화면에 보여줄 row 수</param>
        public static void Grid_Resize_Height(DataGridView pGrid, int pRowMinCount)
        {
            // The early exit tests the column count, not the row count.
            if (pGrid.Columns.Count == 0) return;
            int iGridHeight = (pGrid.Height - 1);
            int iTotHeight = 0;

            // The usable height is the grid height minus 1, and also minus the header height when
            // column headers are shown.
            if (pGrid.ColumnHeadersVisible)
            {
                iGridHeight -= pGrid.ColumnHeadersHeight;
            }

            int iCount = 0;
            for (int i = 0; i < pGrid.Rows.Count; i++)
            {
                if (pGrid.Rows[i].Visible)
                {
                    iCount++;
                }
            }

            // With fewer visible rows than pRowMinCount, each visible row gets an equal share, as
            // if pRowMinCount rows shared the space. With 300 usable, a minimum of 10 and 4
            // visible rows, each row is 30 high and 180 is left empty below.
            if (pRowMinCount > iCount)
            {
                iGridHeight = iGridHeight / pRowMinCount;
                for (int i = 0; i < pGrid.Rows.Count; i++)
                {
                    if (pGrid.Rows[i].Visible)
                    {
                        pGrid.Rows[i].Height = iGridHeight;
                    }
                }
                return;
            }

            for (int i = 0; i < pGrid.Rows.Count; i++)
            {
                if (pGrid.Rows[i].Visible)
                {
                    iTotHeight += pGrid.Rows[i].Height;
                }
            }

            // Otherwise, rows are scaled by their share of the total visible height, the same way
            // as columns. With no visible rows, nothing is divided.
            for (int i = 0; i < pGrid.Rows.Count; i++)
            {
                if (pGrid.Rows[i].Visible)
                {
                    pGrid.Rows[i].Height = Convert.ToInt32(((decimal)iGridHeight) * (Convert.ToDecimal(pGrid.Rows[i].Height) / iTotHeight));
                }
            }
        }

        /// <summary>
        /// 상품 Lot 조절
        /// </summary>
        /// <param name="pScanLot"></param>
        /// <returns></returns>
        public static string ScanLotReplace(string pScanLot)
        {

            return DD.ReplaceChange("SCAN", pScanLot);
        }

        
    }
}
