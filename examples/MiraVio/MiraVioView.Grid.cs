using System.Data;
using System.Windows.Forms;
using miraVio.AppFramework.DataBridge;
using miraVio.AppFramework.UI.Controls;
using miraVio.AppFramework.UI.Controls.Popup;
using miraVio.AppFramework.UI.Providers;
using miraVio.AppFramework.UI.Variables;

namespace MiraVio
{
	/// <summary>A number format handed to SSSetFloat: digits before and after the decimal point, and whether it is a float.</summary>
	public class NumberFormat
	{
		public enumDef.FloatType FloatType;
		public int Integeral;
		public int DecPoint;

		public NumberFormat(int integeral, int decPoint)
		{
			Integeral = integeral;
			DecPoint = decPoint;
			FloatType = decPoint > 0 ? enumDef.FloatType.Float_Yes : enumDef.FloatType.Float_No;
		}
	}

	/// <summary>The screen's item grid: columns defined through SSSet*, the items of B_ITEM, and the layout popup.</summary>
	public partial class MiraVioView
	{
		internal const string GridSavePopupID = "miraVio.App.UI.POPUP.GridSave";

		public uniGrid grdItem;

		private void BuildGrid()
		{
			grdItem = new uniGrid { Name = "grdItem" };
			grdItem.Dock = DockStyle.Bottom;
			grdItem.Height = 160;
			pnlData.Controls.Add(grdItem);
		}

		/// <summary>Registers the grid, defines and lays out its columns, then shows the items.</summary>
		private void InitGrid()
		{
			grdItem.SetGridCommonDD(CommonDD());
			grdItem.uni_Init(this);
			grdItem.uni_Load();
			DataTable kinds = new DataTable();
			kinds.Columns.Add("code");
			kinds.Columns.Add("name");
			kinds.Rows.Add("P", "제품");
			kinds.Rows.Add("M", "원자재");
			grdItem.SSSetEdit("ITEM_CD", "품목코드", 90, enumDef.FieldType.ftNullDiffer, enumDef.CharCase.Upper, false, enumDef.HAlign.Left, 18);
			grdItem.SSSetEdit("ITEM_NM", "품목명", 160, enumDef.FieldType.ftEssential, enumDef.CharCase.None, false, enumDef.HAlign.Left, 100);
			grdItem.SSSetCombo("ITEM_KIND", "구분", 70, kinds, enumDef.FieldType.ftNullAvailable, enumDef.HAlign.Left);
			grdItem.SSSetEdit("UNIT", "단위", 50, enumDef.FieldType.ftNullAvailable);
			grdItem.SSSetFloat("STD_PRICE", "표준단가", 110, new NumberFormat(12, 2), enumDef.FieldType.ftNullAvailable);
			grdItem.SSSetFloat("SAFETY_QTY", "안전재고", 80, new NumberFormat(9, 0), enumDef.FieldType.ftNullAvailable);
			grdItem.SSSetCheck("USE_YN", "사용", 50, enumDef.FieldType.ftNullAvailable, new CheckEditorDataFilter("Y", "N"), "", enumDef.HAlign.Center, enumDef.HAlign.Center);
			grdItem.SSSetDate("REG_DT", "등록일", 90, enumDef.FieldType.ftNullAvailable);
			grdItem.InitializeGrid(enumDef.IsOutlookGroupBy.NO, enumDef.IsSearch.INPUTS);
			grdItem.SetSummary(new[] { "STD_PRICE", "SAFETY_QTY" });
			QueryItems();
		}

		/// <summary>Binds the items of the database and sets each row's locks from its columns' field types.</summary>
		public void QueryItems()
		{
			DataSet ds = GeneralDataAccessControler.CommonQuerySQL("SELECT ITEM_CD, ITEM_NM, ITEM_KIND, UNIT, STD_PRICE, SAFETY_QTY, USE_YN, REG_DT FROM B_ITEM (NOLOCK) ORDER BY ITEM_CD");
			grdItem.uniGridSetDataBinding(ds.Tables[0]);
			grdItem.redrawAllRowImage();
		}

		private void RunGridCommand(string cType)
		{
			if (cType == "DeleteRow") grdItem.deleteRow();
			else if (cType == "Cancel") grdItem.editUndo();
		}

		/// <summary>The grid's captions of the common dictionary (context menu).</summary>
		private static DataTable CommonDD()
		{
			DataTable dd = new DataTable();
			foreach (string column in new[] { "objectid", "dd_ko", "dd_en", "dd_cn", "dd_jp", "dd_vn" }) dd.Columns.Add(column);
			string[,] captions =
			{
				{ "INSERT", "행추가", "Insert row" }, { "DELETE", "행삭제", "Delete row" }, { "UNDO", "취소", "Undo" },
				{ "ADDROWNUM", "행번호", "Row number" }, { "COLUMNCHOOSER", "컬럼 선택", "Columns" }, { "COLUMNINFO", "컬럼 정보", "Column info" },
				{ "LAYOUTLOAD", "레이아웃 열기", "Open layout" }, { "LAYOUTSAVE", "레이아웃 저장", "Save layout" }, { "COLUMNSUMMARY", "컬럼 집계", "Summary" },
				{ "SUM", "합계", "Sum" }, { "AVG", "평균", "Average" }, { "MIN", "최소", "Min" }, { "MAX", "최대", "Max" }, { "COUNT", "건수", "Count" },
				{ "CUSTOM", "사용자", "Custom" }, { "RowCnfmInsert", "추가할 행 수", "Rows to insert" }
			};
			for (int i = 0; i < captions.GetLength(0); i++) dd.Rows.Add(captions[i, 0], captions[i, 1], captions[i, 2], captions[i, 2], captions[i, 2], captions[i, 2]);
			return dd;
		}

		/// <summary>
		/// The grid layout popup's part: "S" keeps the layout XML under its name ("기본" when none is given) for this screen,
		/// grid and user; "O" opens the layout of that name, else the one kept last. The popup answers with the name.
		/// </summary>
		private void OpenGridSavePopup(PopupRunningInfo info)
		{
			string[] parms = info.ParentData.UserParameters;
			string name = string.IsNullOrEmpty(parms[2]) ? "기본" : parms[2];
			using (uniConnection con = new uniConnection(CommonVariable.gDBKeyMainDB))
			using (uniCommand cmd = new uniCommand())
			{
				cmd.Connection = con;
				cmd.Parameters.Add("@MENU_ID", parms[0]);
				cmd.Parameters.Add("@GRID_NM", parms[1]);
				cmd.Parameters.Add("@USR_ID", CommonVariable.gUsrID);
				cmd.Parameters.Add("@NM", name);
				if (parms[3] == "S")
				{
					cmd.Parameters.Add("@XML", parms[4]);
					cmd.CommandText = "DELETE FROM Z_GRID_LAYOUT_INFO WHERE MENU_ID = @MENU_ID AND GRID_NM = @GRID_NM AND USR_ID = @USR_ID AND USER_DEFINE_NM = @NM;"
						+ " INSERT INTO Z_GRID_LAYOUT_INFO VALUES (@MENU_ID, @GRID_NM, @USR_ID, @NM, @XML, GETDATE())";
					cmd.ExecuteNonQuery();
				}
				else
				{
					cmd.CommandText = "SELECT TOP 1 USER_DEFINE_NM FROM Z_GRID_LAYOUT_INFO WHERE MENU_ID = @MENU_ID AND GRID_NM = @GRID_NM AND USR_ID = @USR_ID"
						+ " ORDER BY CASE WHEN USER_DEFINE_NM = @NM THEN 0 ELSE 1 END, UPDT_DT DESC";
					object found = cmd.ExecuteScalar();
					if (found == null) return;
					name = found.ToString();
				}
			}
			DataSet ds = new DataSet();
			DataTable result = ds.Tables.Add();
			result.Columns.Add("user_define_nm");
			result.Rows.Add(name);
			info.PopupResult.Data = ds;
			info.PopupOK = true;
		}
	}
}
