using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using miraVio.AppFramework.ScriptService;
using miraVio.AppFramework.UI.Controls;
using miraVio.AppFramework.UI.Controls.Popup;
using miraVio.AppFramework.UI.Controls.uniControls;
using miraVio.AppFramework.UI.Providers;
using miraVio.AppFramework.UI.Variables;

namespace MiraVio
{
	/// <summary>
	/// The screen's code/name popups: the item popup (condition panel) and the bulk copy item popup look items up
	/// through the popup query the screen gives in BeforePopupOpen; the unit popup through the named statement of
	/// its popup master row. The popup master rows (Z_POPUP_MASTER_INFO) are handed to the controls at init.
	/// </summary>
	public partial class MiraVioView
	{
		public uniOpenPopup popItem, popUnit;
		public uniBulkCopyPopup bcpItem;

		private void BuildPopups()
		{
			popItem = new uniOpenPopup { Name = "popItem", uniALT = "품목", Location = new Point(250, 36), Anchor = AnchorStyles.Top | AnchorStyles.Left };
			popItem.BeforePopupOpen += ItemPopupOpen;
			popItem.AfterPopupClosed += delegate(object sender, AfterPopupCloseEventArgs e)
			{
				DataRow row = FirstRow(e.ResultData);
				popItem.CodeValue = row == null ? "" : row[0].ToString();
				popItem.CodeName = row == null ? "" : row[1].ToString();
			};
			pnlCondition.Controls.Add(popItem);

			popUnit = new uniOpenPopup { Name = "popUnit", uniALT = "단위", Location = new Point(540, 88), Anchor = AnchorStyles.Top | AnchorStyles.Left };
			popUnit.ButtonClick += delegate { lblStatus.Text = "단위: " + popUnit.CodeValue + " " + popUnit.CodeName; };
			bcpItem = new uniBulkCopyPopup { Name = "bcpItem", uniALT = "품목", Location = new Point(540, 116), Anchor = AnchorStyles.Top | AnchorStyles.Left };
			bcpItem.BeforePopupOpen += ItemPopupOpen;
			bcpItem.BeforeBulkCopyPopupOpen += delegate(object sender, BeforePopupOpenEventArgs e)
			{
				ItemPopupOpen(sender, e);
				e.PopupPassData.SQLWhereStatements = "a.valid_flg = 'Y'";
			};
			bcpItem.AfterPopupClosed += delegate(object sender, AfterPopupCloseEventArgs e)
			{
				DataRow row = FirstRow(e.ResultData);
				bcpItem.CodeValue = row == null ? "" : row[0].ToString();
				bcpItem.CodeName = row == null ? "" : row[1].ToString();
			};
			// The bulk copy puts each chosen item on a line of the remark.
			bcpItem.AfterBulkCopyPopupClosed += delegate(object sender, AfterPopupCloseEventArgs e)
			{
				foreach (DataRow row in ((DataSet)e.ResultData.Data).Tables[0].Rows)
				{
					rtfRemark.AppendText(row[0] + " " + row[1] + Environment.NewLine);
				}
			};
			tabData.TabPages[0].Controls.AddRange(new Control[] { popUnit, bcpItem,
				new uniLabel { Name = "lblUnit", Text = "단위", Location = new Point(470, 88), Size = new Size(70, 21), Dock = DockStyle.None },
				new uniLabel { Name = "lblCopyItem", Text = "복사 품목", Location = new Point(470, 116), Size = new Size(70, 21), Dock = DockStyle.None } });
		}

		/// <summary>Items: code, name and spec of B_ITEM.</summary>
		private void ItemPopupOpen(object sender, BeforePopupOpenEventArgs e)
		{
			e.PopupPassData.PopupWinTitle = "품목 팝업";
			e.PopupPassData.ConditionCaption = "품목코드";
			e.PopupPassData.GridCellCode = new string[] { "a.item_cd", "RTRIM(a.item_nm)", "ISNULL(a.spec, 'n/a')" };
			e.PopupPassData.GridCellCaption = new string[] { "품목코드", "품목명", "규격" };
			e.PopupPassData.SQLFromStatements = "B_ITEM a (NOLOCK)";
			e.PopupPassData.SQLWhereInputCodeValue = sender == popItem ? popItem.CodeValue : bcpItem.CodeValue;
		}

		private static DataRow FirstRow(PopupResultData result)
		{
			DataSet ds = result.Data as DataSet;
			return ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0 ? null : ds.Tables[0].Rows[0];
		}

		/// <summary>Hands each popup its master row of this screen, then registers it (uni_Init).</summary>
		private void InitPopups()
		{
			foreach (Control ctl in new Control[] { popItem, popUnit, bcpItem })
			{
				string sql = ControlScriptor.GetV27_BulkCopyPopupStatementsInfo(ExecMenuFullID, ctl.Name, CommonVariable.gUseUniCode);
				DataSet ds = GeneralDataAccessControler.CommonQuerySQLUsingDBHint(sql, CommonVariable.gDBKeyAdminDB);
				if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				{
					((IOpenPopup)ctl).SetPopupMasterInfo(ds.Tables[0].Select());
				}
				((IUniControl)ctl).uni_Init(this);
			}
		}
	}
}
