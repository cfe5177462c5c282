/*
 * Sets up the shared list popup to look up rows by WK_ORD_NO through XUSP_MES_B0007P1_GET, and
 * lays out ten grid columns.
 */
namespace MES_SYS_B00
{
    /// <summary>
    /// 공정진행 조회: 작업지시가 속한 제조오더의 공정별 작업지시 진행 현황을 보여줍니다.
    /// </summary>
    public class POP_B0007P1 : POP_ProcList
    {
        public POP_B0007P1() : base("공정진행 조회", "POP_OPR_PROGRESS", "WK_ORD_NO", "지시번호", "XUSP_MES_B0007P1_GET")
        {
            SetColumn("OPR_NO", "공순", 60, "");
            SetColumn("WC_NM", "작업장", 120, "");
            SetColumn("WK_ORD_NO", "지시번호", 120, "");
            // A non-empty format makes SetColumn right-align the column; a numeric 1234.5 shows as
            // 1,234.5.
            SetColumn("WK_ORD_QTY", "지시수량", 80, "#,##0.##");
            SetColumn("GOOD_QTY", "양품수량", 80, "#,##0.##");
            SetColumn("BAD_QTY", "불량수량", 80, "#,##0.##");
            SetColumn("PROG_RATE", "진행율(%)", 80, "0.0");
            SetColumn("REAL_START_DT", "실적시작", 130, "");
            SetColumn("REAL_END_DT", "실적종료", 130, "");
            SetColumn("STATUS_NM", "상태", 80, "");
        }
    }
}
