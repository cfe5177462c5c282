using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using miraVio.AppFramework.UI.Controls.Popup;
using miraVio.AppFramework.UI.Variables;

namespace MiraVio
{
	/// <summary>
	/// The host's popup window: the rows of the popup query (CommonPopupDataManager, a page at a time, the
	/// condition matched against the code column) in a plain list. OK hands the chosen rows back as a DataSet
	/// of one table with the query's columns; a bulk copy popup lets several rows be chosen.
	/// </summary>
	public class PopupView : Form
	{
		public const int RowsOfPage = 5;

		/// <summary>Raised when a popup window is shown; the window is the sender.</summary>
		public static event EventHandler Opened;

		public readonly TextBox txtCondition = new TextBox();
		public readonly ListView lstRows = new ListView();
		public readonly Label lblPage = new Label();
		public readonly Button btnQuery = new Button(), btnPrev = new Button(), btnNext = new Button(), btnOK = new Button(), btnCancel = new Button();
		public int PageNumber = 1, MaxPage;

		private readonly PopupPassData _data;
		private DataTable _page;
		/// <summary>The rows chosen on every page shown (a single-choice list keeps the current page's only).</summary>
		private readonly List<object[]> _chosen = new List<object[]>();

		public PopupView(PopupRunningInfo popupRunningInfo)
		{
			_data = popupRunningInfo.ParentData;
			Text = _data.PopupWinTitle;
			Size = new Size(_data.PopupWinWidth, _data.PopupWinHeight);
			StartPosition = FormStartPosition.CenterParent;
			Label lblCondition = new Label { Text = _data.ConditionCaption, Location = new Point(8, 10), Size = new Size(80, 20) };
			txtCondition.Text = _data.SQLWhereInputCodeValue;
			txtCondition.SetBounds(90, 8, 140, 22);
			SetButton(btnQuery, "조회", 240, 8, delegate { PageNumber = 1; Query(); });
			lstRows.View = View.Details;
			lstRows.FullRowSelect = true;
			lstRows.HideSelection = false;
			lstRows.MultiSelect = popupRunningInfo.IsBulkCopyPopup;
			lstRows.SetBounds(8, 36, ClientSize.Width - 16, ClientSize.Height - 76);
			lstRows.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lstRows.DoubleClick += delegate { btnOK.PerformClick(); };
			int y = ClientSize.Height - 32;
			SetButton(btnPrev, "◀", 8, y, delegate { if (PageNumber > 1) { PageNumber--; Query(); } });
			lblPage.SetBounds(60, y + 4, 60, 20);
			SetButton(btnNext, "▶", 120, y, delegate { if (PageNumber < MaxPage) { PageNumber++; Query(); } });
			SetButton(btnOK, "확인", ClientSize.Width - 168, y, null);
			SetButton(btnCancel, "취소", ClientSize.Width - 88, y, null);
			btnOK.DialogResult = DialogResult.OK;
			btnCancel.DialogResult = DialogResult.Cancel;
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { lblCondition, txtCondition, lstRows, lblPage });
			Query();
		}

		private void SetButton(Button button, string text, int x, int y, EventHandler click)
		{
			button.Text = text;
			button.SetBounds(x, y, 50, 24);
			if (y > 8) button.Anchor = AnchorStyles.Bottom | (x > 200 ? AnchorStyles.Right : AnchorStyles.Left);
			if (click != null) button.Click += click;
			Controls.Add(button);
		}

		/// <summary>Shows the popup's rows; OK gives the chosen rows as the popup's result.</summary>
		public static PopupResultData Open(PopupRunningInfo popupRunningInfo)
		{
			using (PopupView view = new PopupView(popupRunningInfo))
			{
				DataSet chosen = view.ShowDialog() == DialogResult.OK ? view.ChosenRows() : null;
				popupRunningInfo.PopupOK = chosen != null && chosen.Tables[0].Rows.Count > 0;
				if (popupRunningInfo.PopupOK)
				{
					popupRunningInfo.PopupResult.Data = chosen;
				}
			}
			return popupRunningInfo.PopupResult;
		}

		/// <summary>Runs the popup query for the current page and shows its rows.</summary>
		public void Query()
		{
			KeepChoices();
			lstRows.Clear();
			string sql = "";
			DataSet ds = CommonPopupDataManager.CPQuery(_data, "LIKE", txtCondition.Text.Trim(), string.Empty, true, ref sql,
				RowsOfPage, PageNumber, ref MaxPage, CommonVariable.gUseUniCode);
			_page = ds.Tables[0];
			_page.Columns.Remove("rownum");
			for (int i = 0; i < _page.Columns.Count; i++)
			{
				string caption = _data.GridCellCaption != null && i < _data.GridCellCaption.Length ? _data.GridCellCaption[i] : _page.Columns[i].ColumnName;
				lstRows.Columns.Add(caption, 100);
			}
			foreach (DataRow row in _page.Rows)
			{
				lstRows.Items.Add(new ListViewItem(Array.ConvertAll(row.ItemArray, Convert.ToString))).Selected = _chosen.Exists(c => c[0].Equals(row[0]));
			}
			lblPage.Text = PageNumber + " / " + MaxPage;
		}

		/// <summary>Takes the current page's choices into the rows chosen, by their code (the first column).</summary>
		private void KeepChoices()
		{
			if (!lstRows.MultiSelect) _chosen.Clear();
			for (int i = 0; _page != null && i < _page.Rows.Count; i++)
			{
				object code = _page.Rows[i][0];
				if (!lstRows.Items[i].Selected) _chosen.RemoveAll(c => c[0].Equals(code));
				else if (!_chosen.Exists(c => c[0].Equals(code))) _chosen.Add(_page.Rows[i].ItemArray);
			}
		}

		/// <summary>The rows chosen on every page, as one table of the query's columns.</summary>
		private DataSet ChosenRows()
		{
			KeepChoices();
			DataSet ds = new DataSet();
			DataTable dt = ds.Tables.Add();
			foreach (DataColumn col in _page.Columns) dt.Columns.Add(col.ColumnName, col.DataType);
			foreach (object[] row in _chosen) dt.Rows.Add(row);
			return ds;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (Opened != null) Opened(this, e);
		}
	}
}
