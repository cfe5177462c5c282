using System.Collections;
using System.Data;

namespace miraVio.AppFramework.UI.Controls
{
    /// <summary>
    /// Formats a chart label as the values of two columns of one data row, joined by " , ".
    /// </summary>
    public class ChartLabelRenderer : Infragistics.UltraChart.Resources.IRenderLabel
    {
        private int _ColumnX;
        private int _ColumnY;
        private DataTable _LabelData;
        /// <summary>
        /// Column indexes are taken as given; a row index past the table end throws when the label
        /// is rendered.
        /// </summary>
        public ChartLabelRenderer(DataTable info, int ColumnX, int ColumnY)
        {
            _LabelData = info;
            _ColumnX = ColumnX;
            _ColumnY = ColumnY;
        }

        string Infragistics.UltraChart.Resources.IRenderLabel.ToString(Hashtable Context)
        {
            int currentElementIndex;

            // the ITEM_NUMBER represents element index for charts like column where
            // each data value is represented as an element
            // in other scenarios like pie charts where each data element is represented 
            // as a slice the DATA_ROW element represents the index of the data row the 
            // label is associated with, by default the DATA_ROW will not be available 
            // in the context.
            if (Context["DATA_ROW"] != null)
                currentElementIndex = (int)Context["DATA_ROW"];
            else currentElementIndex = (int)Context["ITEM_NUMBER"];

            // Example: with ColumnX 0 and ColumnY 2, a row of ("A", 5, 7) gives "A , 7". A DBNull
            // cell renders as an empty string.
            string value = _LabelData.Rows[currentElementIndex][_ColumnX].ToString()+ " , "+ _LabelData.Rows[currentElementIndex][_ColumnY].ToString();
            return value;
        }
    }
}
