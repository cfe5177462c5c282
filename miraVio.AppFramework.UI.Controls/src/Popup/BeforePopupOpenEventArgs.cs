using System;

namespace miraVio.AppFramework.UI.Controls.Popup
{
	/// <summary>
	/// 팝업의 창이 열리기 전에 발생하는 이벤트의 데이터
	/// </summary>
	public class BeforePopupOpenEventArgs : EventArgs
	{
		/// <summary>
		/// The reference is fixed at construction, but the PopupPassData it points to stays
		/// mutable, so handlers can change its fields before the popup opens.
		/// </summary>
		private readonly PopupPassData _popupPassData;

        /// <summary>
        /// Popup 호출하는 파라메터
        /// </summary>
		public PopupPassData PopupPassData
		{
			get
			{
				return this._popupPassData;
			}
		}

        /// <summary>
        /// 팝업 오픈전
        /// </summary>
        public bool Cancel;

		/// <summary>
		/// miraVio.AppFramework.UI.Controls.BeforePopupOpenEventArgs 클래스의 새 인스턴스를 초기화합니다.
		/// </summary>
		/// <param name="popupPassData">팝업의 호출파라메터</param>
		public BeforePopupOpenEventArgs(PopupPassData popupPassData)
		{
			// Null is stored as given; PopupPassData then returns null.
			this._popupPassData = popupPassData;
		}
	}

	/// <summary>
	/// 팝업의 창이 닫힌 후에 발생하는 이벤트의 데이터
	/// </summary>
	public class AfterPopupCloseEventArgs : EventArgs
	{
		/// <summary>
		/// Handlers share the caller's PopupResultData instance; changes to its Data are seen by
		/// the caller and later handlers.
		/// </summary>
		private readonly PopupResultData _resultData;

        /// <summary>
        /// 팝업결과 파라메터
        /// </summary>
		public PopupResultData ResultData
		{
			get
			{
				return this._resultData;
			}
		}

		/// <summary>
		/// miraVio.AppFramework.UI.Controls.AfterPopupCloseEventArgs 클래스의 새 인스턴스를 초기화합니다.
		/// </summary>
		/// <param name="resultData">팝업결과의 파라메터</param>
		public AfterPopupCloseEventArgs(PopupResultData resultData)
		{
			this._resultData = resultData;
		}
	}
}
