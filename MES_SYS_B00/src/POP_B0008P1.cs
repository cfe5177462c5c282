/*
 * Sets up the shared list popup to list rows by ITEM_CD through XUSP_MES_B0008P1_GET, with six
 * grid columns.
 */
namespace MES_SYS_B00
{
    /// <summary>
    /// 공정순서 조회: 품목의 라우팅(공정순서)을 보여줍니다.
    /// </summary>
    public class POP_B0008P1 : POP_ProcList
    {
        public POP_B0008P1() : base("공정순서 조회", "POP_ROUTING", "ITEM_CD", "품목코드", "XUSP_MES_B0008P1_GET")
        {
            SetColumn("OPR_NO", "공순", 60, "");
            SetColumn("WC_CD", "작업장코드", 90, "");
            SetColumn("WC_NM", "작업장", 130, "");
            SetColumn("JOB_NM", "작업명", 150, "");
            // Four optional decimals: 1.23456 shows as 1.2346.
            SetColumn("ST", "ST", 80, "#,##0.####");
            SetColumn("INSIDE_FLG", "사내", 60, "");
        }
    }
}
