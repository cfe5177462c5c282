using System;
using System.Collections.Generic;
using System.Windows.Forms;

using miraVio.AppFramework.UI.Variables;
using miraVio.AppFramework.UI.Controls.Popup;

using System.Security.Cryptography;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid.ExcelExport;

namespace miraVio.AppFramework.UI.Controls.uniControls
{
    /// <summary>
    /// View 클래스라면 가져야 할 인터페이스
    /// </summary>
    public interface IUniViewControl
    {
        /// <summary>
        /// Every registered control; the collections below are grouped by participation bits.
        /// </summary>
        UniControlCollection AllControls { get;}

        /// <summary>
        /// Input controls in the data area, kept apart from the condition controls.
        /// </summary>
        UniInputControlCollection AllDataInputControls { get;}

        UniInputControlCollection AllConditionInputControls { get;}

        /// <summary>
        /// Controls with the DIRTY_CHECK bit.
        /// </summary>
        UniInputControlCollection DirtyCheckControls { get;}

        /// <summary>
        /// Controls with the MULTI_LANGUAGE bit.
        /// </summary>
        UniInputControlCollection MultiLanguageControls { get;}

        /// <summary>
        /// Controls with the DRILL_DOWN_LABEL bit.
        /// </summary>
        UniInputControlCollection DrillDownControls { get;}

        /// <summary>
        /// 인증 속성 오브젝트 리스트 반환
        /// </summary>
        List<miraVio.AppFramework.UI.DataAuthentication.AuthenticationObject> AllAuthObjects { get;}

        /// <summary>
        /// Sets toolbar command states from cType; returns whether that succeeded.
        /// </summary>
        bool Commands(string cType);
        /// <summary>
        /// Opens a popup from the running info and returns what the user picked.
        /// </summary>
        PopupResultData OpenPopupView(PopupRunningInfo popupRunningInfo);
        /// <summary>
        /// Adds a where clause to be passed to the popup; ignoreSQLWhere controls whether the
        /// existing SQL where is set aside.
        /// </summary>
        PopupRunningInfo AddPopupPassWhere(PopupRunningInfo popupRunningInfo, bool ignoreSQLWhere, string addPopupPassWhere);
        /// <summary>
        /// Fills the popup info by ref for an automatic common popup and returns a string.
        /// </summary>
        string SetAutoCommonPopup(ref PopupRunningInfo popupRunningInfo, string autoPopupID, string whereInputCodeValue);

        /// <summary>
        /// Shows a message by code; the params strings are put into the message text.
        /// </summary>
        System.Windows.Forms.DialogResult DisplayMsgBox(string messageCode, System.Windows.Forms.MessageBoxButtons theMessageBoxButtons, params string[] chageMessage);

        /// <summary>
        /// Whether the named toolbar button is currently enabled.
        /// </summary>
        bool GetToolbarState(string toolName);

        /// <summary>
        /// 선계산
        /// </summary>
        /// <param name="pEvent"></param>
        void RunDynamicFormatService(Object pEvent);

        #region NForm.public Method

        /// <summary>
        /// ExecCommand에 의해 실행되는 명령의 코드
        /// </summary>
        string ActiveCommand { get;}
        /// <summary>
        /// DB Agent 연결시 Argument
        /// </summary>
        string ExecMenuFullID { get;}
        /// <summary>
        /// 화면이 실행된 파노라마
        /// </summary>
        string ExecPopupID { get;}

        /// <summary>
        /// 선택된 메뉴 ID
        /// </summary>
        /// <returns></returns>
        string GetMenuID();
        /// <summary>
        /// 팝업으로 실행되었던 것인지 체크
        /// </summary>
        bool IsPopup { get; }
        
        /// <summary>
        /// 컨트롤 Value 인증
        /// </summary>
        /// <param name="ControlName">Contorl Name</param>
        /// <param name="Value">Value</param>
        /// <param name="uniALT">Authority Code Alt</param>
        /// <returns></returns>
        bool AuthenticateControlValue(string ControlName, string Value, string uniALT);
        /// <summary>
        /// Grid Column Value 인증
        /// </summary>
        /// <param name="GridName">Grid Name</param>
        /// <param name="ColumnName">Column Name</param>
        /// <param name="Value">Value</param>
        /// <param name="CloumnCaption">Grid의 Column Value, View의 Column Caption</param>
        /// <returns></returns>
        bool AuthenticateControlValue(string GridName, string ColumnName, string Value, string CloumnCaption);

       

        #endregion

        /// <summary>
        /// Grid Excel Export 함수
        /// </summary>
        UltraGridExcelExporter GridExcelExporter { get; }

        /// <summary>
        /// 메뉴 Caption
        /// </summary>
        string MenuCaption { get; }

        /// <summary>
        /// Filename Filter
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        string FileNameFilter(string str);

        /// <summary>
        /// Random ID를 메뉴에 생성시켜서 String으로 반환한다.
        /// </summary>
        /// <returns></returns>
        string GetRandomID(int randomIDLength);

        /// <summary>
        /// 그리드 비밀번호
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="isHidden"></param>
        void Presenter_ProcessMaskColunm(uniGrid grid, bool isHidden);

        /// <summary>
        /// 디테일에 Row 한줄을 추가하면서 인라인 수식 적용
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="rowCount"></param>
        void uniGrid_InsertRow(uniGrid grid, int rowCount);
        /// <summary>
        /// Shows progress during long work; call HideProgressBar afterwards, also when an error
        /// occurs.
        /// </summary>
        void Presenter_DisplayProgressBar();
        void Presenter_HideProgressBar();
    }
}
