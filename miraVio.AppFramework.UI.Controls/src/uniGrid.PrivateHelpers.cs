using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using miraVio.AppFramework.DataBridge;
using miraVio.AppFramework.UI.Variables;

namespace miraVio.AppFramework.UI.Controls
{
    public partial class uniGrid
    {
        /// <summary>
        /// Slots of the UserParameters handed to the grid layout save/open popup.
        /// </summary>
        private enum PopupParmIndex
        {
            MenuID = 0,
            GridName = 1,
            GridLayoutName = 2,
            GridPosition = 3,
            GridXMLLayout = 4
        }

        /// <summary>
        /// The row that MergeDataSet inserts below.
        /// </summary>
        private UltraGridRow currentActiveRow
        {
            get { return this.ActiveRow; }
        }

        /// <summary>
        /// The file of this screen's layout of this grid, as the layout menu names it.
        /// </summary>
        private string LocalGridLayoutFile
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + "\\" + _view.GetMenuID() + "." + this.Name + ".layout.xml"; }
        }

        /// <summary>
        /// Fills the value list from the table: the first column is the stored code, the second (when there is one) the
        /// text shown; with displayCode the text also shows the code ("code : name").
        /// </summary>
        private ValueList ConvertValueList(ValueList valueList, DataTable dtData, bool displayCode)
        {
            foreach (DataRow row in dtData.Rows)
            {
                string code = row[0].ToString();
                string name = dtData.Columns.Count > 1 ? row[1].ToString() : code;

                valueList.ValueListItems.Add(row[0], displayCode && dtData.Columns.Count > 1 ? code + " : " + name : name);
            }
            return valueList;
        }

        /// <summary>
        /// Before a paste, the clipboard text is kept in _strOrgPastedContent (put back after the paste) and the line
        /// break that a spreadsheet copy ends with is dropped, so it does not paste an empty row.
        /// </summary>
        private void uniGrid_BeforePerformAction(object sender, BeforeUltraGridPerformActionEventArgs e)
        {
            if (e.UltraGridAction != UltraGridAction.Paste || !Clipboard.ContainsText())
                return;

            string text = Clipboard.GetText();
            string trimmed = text.TrimEnd('\r', '\n');

            if (trimmed.Length > 0 && trimmed != text)
            {
                _strOrgPastedContent = text;
                Clipboard.SetText(trimmed);
            }
        }

        /// <summary>
        /// Deletes this screen's saved layout file of this grid.
        /// </summary>
        private void DeleteGridLayoutXml()
        {
            File.Delete(LocalGridLayoutFile);
        }

        /// <summary>
        /// Loads the layout named m_UserDefindNm of this screen, grid and user from the database (table
        /// Z_GRID_LAYOUT_INFO) into the layout file, then applies it. Nothing happens when no such layout is kept.
        /// </summary>
        private void LoadGridLayoutXMLFromdb()
        {
            object layoutXml;

            using (uniConnection con = new uniConnection(CommonVariable.gDBKeyMainDB))
            using (uniCommand localCommand = new uniCommand())
            {
                localCommand.CommandType = CommandType.Text;
                localCommand.Connection = con;
                localCommand.CommandText = "SELECT LAYOUT_XML FROM Z_GRID_LAYOUT_INFO (NOLOCK) WHERE MENU_ID = @MENU_ID AND GRID_NM = @GRID_NM AND USR_ID = @USR_ID AND USER_DEFINE_NM = @USER_DEFINE_NM";
                localCommand.Parameters.Add("@MENU_ID", _view.GetMenuID());
                localCommand.Parameters.Add("@GRID_NM", this.Name);
                localCommand.Parameters.Add("@USR_ID", CommonVariable.gUsrID);
                localCommand.Parameters.Add("@USER_DEFINE_NM", m_UserDefindNm);
                layoutXml = localCommand.ExecuteScalar();
            }

            if (layoutXml == null || layoutXml == DBNull.Value)
                return;

            File.WriteAllText(LocalGridLayoutFile, layoutXml.ToString());
            LoadGridLayoutXML(LocalGridLayoutFile);
        }
    }
}
