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
	/// The screen's code/name popups: the supplier popup (condition panel) and the bulk copy supplier popup look suppliers up
	/// through the popup query the screen gives in BeforePopupOpen; the unit popup through the named statement of
	/// its popup master row. The popup master rows (Z_POPUP_MASTER_INFO) are handed to the controls at init.
	/// </summary>
	public partial class MiraVioView
	{
		public uniOpenPopup popSupplier, popUnit;
		public uniBulkCopyPopup bcpSupplier;

		private void BuildPopups()
		{
			popSupplier = new uniOpenPopup { Name = "popSupplier", uniALT = "거래처", Location = new Point(600, 8), Anchor = AnchorStyles.Top | AnchorStyles.Left };
			popSupplier.BeforePopupOpen += SupplierPopupOpen;
			popSupplier.AfterPopupClosed += delegate(object sender, AfterPopupCloseEventArgs e)
			{
				DataRow row = FirstRow(e.ResultData);
				popSupplier.CodeValue = row == null ? "" : row[0].ToString();
				popSupplier.CodeName = row == null ? "" : row[1].ToString();
			};
			pnlCondition.Controls.Add(popSupplier);

			popUnit = new uniOpenPopup { Name = "popUnit", uniALT = "단위", Location = new Point(540, 88), Anchor = AnchorStyles.Top | AnchorStyles.Left };
			popUnit.ButtonClick += delegate { lblStatus.Text = "단위: " + popUnit.CodeValue + " " + popUnit.CodeName; };
			bcpSupplier = new uniBulkCopyPopup { Name = "bcpSupplier", uniALT = "거래처", Location = new Point(540, 116), Anchor = AnchorStyles.Top | AnchorStyles.Left };
			bcpSupplier.BeforePopupOpen += SupplierPopupOpen;
			bcpSupplier.BeforeBulkCopyPopupOpen += delegate(object sender, BeforePopupOpenEventArgs e)
			{
				SupplierPopupOpen(sender, e);
				e.PopupPassData.SQLWhereStatements = "a.valid_flg = 'Y'";
			};
			bcpSupplier.AfterPopupClosed += delegate(object sender, AfterPopupCloseEventArgs e)
			{
				DataRow row = FirstRow(e.ResultData);
				bcpSupplier.CodeValue = row == null ? "" : row[0].ToString();
				bcpSupplier.CodeName = row == null ? "" : row[1].ToString();
			};
			// The bulk copy puts each chosen supplier on a line of the remark.
			bcpSupplier.AfterBulkCopyPopupClosed += delegate(object sender, AfterPopupCloseEventArgs e)
			{
				foreach (DataRow row in ((DataSet)e.ResultData.Data).Tables[0].Rows)
				{
					rtfRemark.AppendText(row[0] + " " + row[1] + Environment.NewLine);
				}
			};
			tabData.TabPages[0].Controls.AddRange(new Control[] { popUnit, bcpSupplier,
				new uniLabel { Name = "lblUnit", Text = "단위", Location = new Point(470, 88), Size = new Size(70, 21), Dock = DockStyle.None },
				new uniLabel { Name = "lblCopySupplier", Text = "복사 거래처", Location = new Point(470, 116), Size = new Size(70, 21), Dock = DockStyle.None } });
		}

		/// <summary>Suppliers: code, name and telephone of B_BIZ_PARTNER.</summary>
		private void SupplierPopupOpen(object sender, BeforePopupOpenEventArgs e)
		{
			e.PopupPassData.PopupWinTitle = "거래처 팝업";
			e.PopupPassData.ConditionCaption = "거래처코드";
			e.PopupPassData.GridCellCode = new string[] { "a.bp_cd", "RTRIM(a.bp_nm)", "ISNULL(a.tel_no, 'n/a')" };
			e.PopupPassData.GridCellCaption = new string[] { "거래처코드", "거래처명", "전화번호" };
			e.PopupPassData.SQLFromStatements = "B_BIZ_PARTNER a (NOLOCK)";
			e.PopupPassData.SQLWhereInputCodeValue = sender == popSupplier ? popSupplier.CodeValue : bcpSupplier.CodeValue;
		}

		private static DataRow FirstRow(PopupResultData result)
		{
			DataSet ds = result.Data as DataSet;
			return ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0 ? null : ds.Tables[0].Rows[0];
		}

		/// <summary>Hands each popup its master row of this screen, then registers it (uni_Init).</summary>
		private void InitPopups()
		{
			foreach (Control ctl in new Control[] { popSupplier, popUnit, bcpSupplier })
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
