using System;
using System.Data;
using System.Collections.Generic;

using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.Controls;
using miraVio.AppFramework.UI.Controls.Popup;

using enumDef = miraVio.AppFramework.UI.Variables.enumDef;
using miraVio.AppFramework.UI.Variables;

namespace miraVio.AppFramework.UI.Controls.Popup
{
    /// <summary>
    /// 팝업으로 화면 호출시 화면에 대한 정보
    /// </summary>
    public class PopupRunningInfo
    {
        /// <summary>
		///  팝업화면
		/// </summary>
		public string PopPageID;

        /// <summary>
        ///  팝업화면
        /// </summary>
        public string ReturnPageID;
        /// <summary>
        ///  팝업화면
        /// </summary>
        public IOpenPopup ReturnPopup;

        /// <summary>
        /// 대상 Control
        /// </summary>
        public string ParentColumnID;
        /// <summary>
        /// 상황판 팝업 호출 Grid일때 Gridtext uptate
        /// </summary>
        public Boolean IsBulkCopyPopup;
        /// <summary>
        /// 상황판 팝업 호출시 Grid여부
        /// </summary>
        public Boolean ParentIsGrid;
        
        /// <summary>
		///  상황판 팝업이 호출되는 대상 Control
		/// </summary>
		public string PopupControlName;
        /// <summary>팝업 Query</summary>
        public string WhereQuery;
		/// <summary>
		/// 상황판 팝업이 호출되는 Control
		/// </summary>
		public IUniViewControl ParentView;
        /// <summary>
		/// 팝업이 수행되는 컨트롤 Entity
		/// </summary>
		public EntControl EntControl;
        /// <summary>
        /// UserDatas is created on first read, while PopupResult and ParentData are created with
        /// the instance. All three are non-null unless a caller assigns null. PopupOK starts false,
        /// so a popup that never returns a result reads as not accepted.
        /// </summary>
        private UserPopupDataCollection _userDatas;
        /// <summary>
        /// 상황판 팝업 호출시 사용자 Parameter
        /// </summary>
        public UserPopupDataCollection UserDatas
        {
            get
            {
                if (this._userDatas == null)
                {
                    this._userDatas = new UserPopupDataCollection();
                }
                return this._userDatas;
            }
        }

        /// <summary>
        /// ture: 팝업결과를 수신함, false 팝업 결과를 수신하지 않음
        /// </summary>
        /// <remarks>
        /// 사용자가 팝업의 확인 버튼을 눌러 결과를 수신한 경우 true, 팝업을 중간에 취소한 경우 fase
        /// </remarks>   
        public bool PopupOK;
        /// <summary>
        /// 상황판 팝업 리턴데이타
        /// </summary>
        public PopupResultData PopupResult = new PopupResultData();
        /// <summary>
        /// 상황판 팝업 호출시 파라메터
        /// </summary>
        public PopupPassData ParentData = new PopupPassData();
  
        /// <summary>
        /// PopupRunningInfo 인스턴스를 만듭니다.
        /// </summary>
        public PopupRunningInfo()
        {
        }

    }

    /// <summary>
    /// 팝업의 화면이 닫혔을 때(호출창 복귀) 팝업 결과 값
    /// </summary>
    public class PopupResultData
    {
        ///<summary>
        ///팝업결과 오브젝트 저장
        ///</summary>
        public Object Data;
    }

    /// <summary>
    /// 팝업의 화면이 열렸을 때 팝업에 전달하는 데이타
    /// </summary>
    /// <remarks>
    /// Data 파라메터를 Object 타입으로 한 것은 Grid의 셀의 합계값, 평균값을 패스해야 하는 경우가 있어서임
    /// </remarks>
    public class PopupPassData
    {
        /// <summary>팝업 ID</summary>
        public String CalledPopupID;
        /// <summary>Peculiarity=true 인 팝업 실행 전 EntControlParameters Query 자동실행시 사용될 팝업ID</summary>
        public String AutoPopupID;
        /// <summary>From 문, Join, FROM Statements</summary>
        public string SQLFromStatements;
        /// <summary>Where절 문, SQL Where Statements</summary>
        public string SQLWhereStatements;
        /// <summary>Where절을 이용해서 사용할 때, 코드 값.</summary>
        public string SQLWhereInputCodeValue;
        /// <summary>Where절을 이용해서 사용할 때, 이름 값.</summary>
        public string SQLWhereInputNameValue;

        /// <summary>팝업에 표시할 Gird의 Cell codes</summary>
        public string[] GridCellCode;

        /// <summary>팝업에 표시할 Grid의 Cell 별칭</summary>
        public string[] GridCellCodeAlias;

        /// <summary>팝업에 표시할 Grid의 Cell 형태</summary>
        public enumDef.GridCellType[] GridCellType;

        /// <summary>팝업에 표시할 Grid의 Cell Caption</summary>
        public string[] GridCellCaption;

        /// <summary>팝업에 표시할 Grid의 Cell 형태 123456= 이하면 123,456 으로 리턴됨</summary>
        public int[] GridCellLength;

        /// <summary>팝업 쿼리에 DISTINCT 사용 유무</summary>
        public bool DistinctOrNot;

		/// <summary>
        /// 팝업의 화면이 닫혔을 때(호출창 복귀) 팝업에 전달되는 팝업 결과 값
		/// </summary>
        /// <remarks>Data 파라메터를 Object 타입으로 한 것은 Grid의 셀의 합계값, 평균값을 전달해야 하는 경우가 있어서임</remarks>
        public Object Data;

        /// <summary>Peculiarity=true 팝업 SQL 작성을 위한 Caller의 Data</summary>
        public string[] UserParameters;
        
        /// <summary>SQL Order by 문에 사용됨</summary>
        public string SQLOrderBy;

        /// <summary>팝업화면 타이틀에 표시됨, PopupWinTitle 문자열</summary>
        public string PopupWinTitle = "Undefined";

        /// <summary>팝업화면 넓이</summary>
        public int PopupWinWidth = 500;
        
        /// <summary>팝업화면 높이</summary>
        public int PopupWinHeight = 600;
        
        /// <summary>팝업화면 검색창 타이틀에 표시됨, 첫 화면 조건 Label Text</summary>
        public string ConditionCaption = "Unidefined";

        /// <summary>
        /// The field initializers run before this body. An unset popup opens with a 500 × 600
        /// window, the placeholder title and the condition caption; all arrays, SQL strings and
        /// Data start null.
        /// </summary>
        public PopupPassData()
        {
        }
			
    }

    /// <summary>
    /// 사용자 정의 상황판 팝업 호출의 파라메터
    /// </summary>
    public class UserPopupDataCollection : Dictionary<string, string>  
    {
        /// <summary>
        /// 사용자 정의 상황판 팝업 호출의 파라메터를 만듭니다.
        /// </summary>
        public UserPopupDataCollection()
        {
        }
    }
    /// <summary>
    /// 팝업의 화면이 닫혔을 때(호출창 복귀) 팝업 결과 값
    /// </summary>
    public class CodeNameResultData
    {
        ///<summary>
        ///팝업결과 오브젝트 저장
        ///</summary>
        public System.Data.DataSet Data;
    }
    
}
