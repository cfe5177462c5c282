using System;

namespace miraVio.AppFramework.UI.Controls.Popup
{
	/// <summary>
	/// 코드네임 조회 전에 발생하는 이벤트의 데이터
	/// </summary>
	public class BeforeCodeNameEventArgs : EventArgs
	{
        /// <summary>
        /// 코드네임 조장 파라메터
        /// </summary>
        public string[] Parameters;

        /// <summary>
        /// 팝업 오픈전
        /// </summary>
        public bool Cancel;

		/// <summary>
		/// miraVio.AppFramework.UI.Controls.BeforeCodeNameEventArgs 클래스의 새 인스턴스를 초기화합니다.
		/// </summary>
		public BeforeCodeNameEventArgs()
		{
		}
	}

	/// <summary>
	/// 코드네임 조회 후에 발생하는 이벤트의 데이터
	/// </summary>
	public class AfterCodeNameEventArgs : EventArgs
	{
		/// <summary>
		/// The DataSet inside ResultData is shared, not copied, so a handler that edits its tables
		/// changes what other handlers see.
		/// </summary>
		private readonly CodeNameResultData _resultData;

        /// <summary>
        /// 팝업결과 파라메터
        /// </summary>
		public CodeNameResultData ResultData
		{
			get
			{
				return this._resultData;
			}
		}

		/// <summary>
		/// miraVio.AppFramework.UI.Controls.AfterCodeNameEventArgs 클래스의 새 인스턴스를 초기화합니다.
		/// </summary>
		/// <param name="resultData">팝업결과의 파라메터</param>
		public AfterCodeNameEventArgs(CodeNameResultData resultData)
		{
			// Null is stored as given, so handlers should check ResultData before reading Data.
			this._resultData = resultData;
		}
	}
}
