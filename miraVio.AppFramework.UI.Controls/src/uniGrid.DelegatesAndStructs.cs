/*
 * Declares event delegate types and two private data structs for uniGrid as part of the same
 * partial class. The structs only hold fields and have no behavior.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Infragistics.Win.UltraWinGrid;

namespace miraVio.AppFramework.UI.Controls
{
    public partial class uniGrid : UltraGrid, uniControls.IUniInputControl, uniControls.IUniControl, uniControls.IJumpLabel, uniControls.IDrillDownDataContainer, uniControls.IOpenPopup
    {
        #region uniGrid extend button Data Load

        public delegate void DetailBindingEventHandler(object sender, DetailBindingEventArgs e);

        #endregion

        #region Dirty Check

        [Category("MIRAVIO")]
        [ComVisible(false)]
        public delegate void DirtyCheckEventHandler(object sender, DirtyCheckEventArgs e);

        #endregion

        #region Insert Row

        public delegate void InsertRowEventHandler(object sender, InsertRowEventArgs e);

        #endregion

        #region Hotkey variable

        /// <summary>
        /// A key together with its Alt, Ctrl and Shift flags; all flags are false in a default
        /// instance.
        /// </summary>
        private struct Hotkey
        {
            public Keys Key;
            public bool ALT;
            public bool Ctrl;
            public bool Shift;
        }

        #endregion

        #region DrillDown Popup InitUltraPopup code

        /// <summary>
        /// Groups CodeField, NameField, a StatementID and popup settings. Every member except
        /// IgnoreSQLWhere is a string, so AutoShowPopup holds text rather than a flag.
        /// </summary>
        private struct CodeNamePair
        {
            public string CodeField;
            public string NameField;
            public string StatementID;
            public string AutoShowPopup;
            public string AutoPopupID;
            public bool IgnoreSQLWhere;
            public string AddPopupPassWhere;
        }

        #endregion

        #region 첨부 이미지

        [ComVisible(true)]
        public delegate void BeforeMouseDownEventHandler(object sender, MouseEventArgs e);

        #endregion
    }
}
