namespace PririRix.nsWorkCode
{
    /// <summary>
    /// Request codes sent to the plant server. Each code is a prefix for its area plus a two-digit
    /// number, so a new code must not reuse a value already in this struct.
    /// </summary>
    public class WorkCode
    {
        /// <summary>
        /// A struct holding only const strings, used as a namespace for the codes; it is never
        /// meant to be created.
        /// </summary>
        public struct  WorkCd
        {
            #region 다운로드 버전

            /// <summary>
            /// VERSION
            /// </summary>
            public const string FILEVERSION = "VS01";

            /// <summary>
            /// VERSION Check
            /// </summary>
            public const string FILECHECK = "VS02";

            /// <summary>
            /// FileDown
            /// </summary>
            public const string FILEDOWN = "VS03";

            /// <summary>
            /// FTPFileDown
            /// </summary>
            public const string FTPFILEDOWN = "VS04";

            /// <summary>
            /// 다운로드 버전
            /// </summary>
            public const string DOWNLOAD_VERSION = "VS11";
            #endregion

            #region 현장관리

            /// <summary>
            /// 해당 현장 공정
            /// </summary>
            public const string PROCESS = "CM01";

            /// <summary>
            /// 공정 별 작업장 
            /// </summary>
            public const string WORKSPACE = "CM02";

            /// <summary>
            /// 작업장 별 설비 
            /// </summary>
            public const string FACILITY = "CM03";

            /// <summary>
            /// 담당자 작업장 
            /// </summary>
            public const string OPERTOR = "CM04";

            /// <summary>
            /// 작업장 지시사항 
            /// </summary>
            public const string WORKSPACE_INFORM_REVIEW = "CM05";

            /// <summary>
            /// 이전 정보 생성된 탑
            /// </summary>
            public const string LAST_OPERTOR = "CM06";


            /// <summary>
            /// 작업자 업무 저장
            /// </summary>
            public const string WORK_START = "CM10";

            /// <summary>
            /// 업무 취소
            /// </summary>
            public const string WORK_CANCEL = "CM11";

            /// <summary>
            /// 업무종료
            /// </summary>
            public const string WORK_END = "CM12";

            /// <summary>
            /// /*가공전 작업상태 확인*/
            /// </summary>
            public const string WORK_STATUS = "CM21";



            /// <summary>
            /// DBServer Connectio Strig 얻기 
            /// </summary>
            public const string DB_CONNECT_STR = "CM97";

            /// <summary>
            /// SQL SERVER CALL PROCEDURE
            /// SP_CALL_M_PROCEDURE
            /// </summary>
            public const string SQLPROCEDURE = "CM98";

            /// <summary>
            ///  sp_SQLCommand의 단순 질의문 실행
            ///  SQL SERVER CALL Query execute
            ///  SP_CALL_M_SQLQUERY
            /// </summary>
            public const string SQLQUERY = "CM99";

            #endregion

            #region PO-공정대기
            /// <summary>
            /// /*지시정보 조회*/
            /// </summary>
            public const string PO_REVIEW = "PO01";

            /// <summary>
            /// 공정대기 정보 저장
            /// </summary>
            public const string PO_WORK_START = "PO02";
            #endregion

            #region 작업등록
            /// <summary>
            /// LOT 정보조회
            /// </summary>
            public const string PO_LOT_REVIEW = "PO11";

            /// <summary>
            /// /*LOT 정보 저장*/
            /// </summary>
            public const string PO_LOT_START = "PO12";

            /// <summary>
            /// /*LOT 작업 완료*/
            /// </summary>
            public const string PO_LOT_END = "PO13";

            /// <summary>
            /// /*LOT 작업 취소*/
            /// </summary>
            public const string PO_LOT_CANCEL = "PO14";

            /// <summary>
            /// /*생산 진행 중인 작업 정보 조회*/
            /// </summary>
            public const string PO_FM_WORK_GET = "PO15";

            /// <summary>
            /// /*설비 Lot 별 작업실적 조회*/
            /// </summary>
            public const string PO_FM_LOT_RESULT_GET = "PO16";
            #endregion

            #region 작업결과 - 라벨 
            /// <summary>
            /// /*LOT 번호 스캔정보*/
            /// SP_CALL_M_OM_PO060
            /// </summary>
            public const string PO_SCAN_REVIEW = "PO21";

            /// <summary>
            /// /*스캔정보 저장*/
            /// 작업확인스캔(1차 확인)
            /// 작업결과라벨스캔(2차 확인)
            /// SP_CALL_M_OM_PO800
            /// </summary>
            public const string PO_SCAN_ADD = "PO22";

            /// <summary>
            /// Deletes a scanned label record; pairs with PO_SCAN_ADD.
            /// </summary>
            public const string PO_SCAN_DEL = "PO23";

            /// <summary>
            /// Updates a scanned label record already saved with PO_SCAN_ADD.
            /// </summary>
            public const string PO_SCAN_UPDATE = "PO24";

            /// <summary>
            /// Queries the quantity for a lot.
            /// </summary>
            public const string PO_LOT_QTY = "PO25";

            /// <summary>
            /// Reads the material used by a work order.
            /// </summary>
            public const string PO_WORK_MATERIAL_GET = "PO26";

            /// <summary>
            /// Reviews saved scan data, which is separate from the lot scan lookup in
            /// PO_SCAN_REVIEW.
            /// </summary>
            public const string PO_SCANDATA_REVIEW = "PO27";
            #endregion



            #region 창고 출고
            /// <summary>
            /// /*창고출고대상조회*/
            /// </summary>
            public const string PO_STOCK_WORK_GET = "PO31";

            /// <summary>
            /// /*창고지시내림 설비정보*/
            /// </summary>
            public const string PO_STOCK_FACILITY_GET = "PO32";


            #endregion

            #region 불량
            /// <summary>
            /// 불량정보 조회 
            /// </summary>
            public const string PO_BAD_REVIEW = "PO41";

            /// <summary>
            /// 불량정보 입력
            /// </summary>
            public const string PO_BAD_INSERT = "PO42";

            /// <summary>
            /// 불량정보 수정
            /// </summary>
            public const string PO_BAD_UPDATE = "PO43";
            #endregion

            #region 가공전체정보

            /// <summary>
            /// /*P/O프로이닝장비 실시간 정보조회*/
            /// SP_CALL_M_OM_PO200
            /// </summary>
            public const string PO_FM_GET_INFO = "PO50";

            /// <summary>
            /// /*성형기 Auto - Manu 선택 저장*/
            /// SP_CALL_M_OM_PO210
            /// </summary>
            public const string PO_FM_SET_AUTO = "PO51";

            /// <summary>
            /// /*Shot 주기 및 Count를 Update*/
            /// SP_CALL_M_OM_PO220
            /// </summary>
            public const string PO_FM_SET_SHOT_CNT = "PO52";

            /// <summary>
            /// /*작업 Shot 주기 및 Count를 Update*/
            /// SP_CALL_M_OM_PO230
            /// </summary>
            public const string PO_FM_SET_SHOT_REV_CNT = "PO53";

            /// <summary>
            /// /*Cavity 및 제품 선택*/
            /// SP_CALL_M_OM_PO240
            /// </summary>
            public const string PO_FM_SET_CAVITY = "PO54";

            /// <summary>
            /// /*Lot 진행중 cavity depth 조정*/
            /// SP_CALL_M_OM_PO250
            /// </summary>
            public const string PO_FM_SET_LOT_DEEP = "PO55";

            /// <summary>
            /// /*작업수량 update*/
            /// SP_CALL_M_OM_PO260
            /// </summary>
            public const string PO_FM_SET_WORK_QTY = "PO56";

            /// <summary>
            /// /*Lot 진행중 cavity 한 Lot 마감*/
            /// SP_CALL_M_OM_PO270
            /// </summary>
            public const string PO_FM_WORK_LOT_FINISH_SET = "PO57";

            /// <summary>
            /// /*작업 완료 처리 생산스케줄 시작 시간 Update*/
            /// SP_CALL_M_OM_PO280
            /// </summary>
            public const string PO_FM_WORK_END_SET = "PO58";

            /// <summary>
            /// /*수불형 LIST 함수*/
            /// SP_CALL_M_OM_PO290
            /// </summary>
            public const string PO_FM_CAST_GET = "PO61";

            /// <summary>
            /// /*수불형 등록 함수*/
            /// SP_CALL_M_OM_PO300
            /// </summary>
            public const string PO_FM_CAST_SET = "PO62";

            /// <summary>
            /// /*설비데이터수집*/
            /// SP_CALL_M_OM_PO310
            /// </summary>
            public const string PO_FM_PLC_INFO_GET = "PO71";

            /// <summary>
            /// /*설비데이터수집(ALL 내려옴/작업이력)*/
            /// SP_CALL_M_OM_PO320
            /// </summary>
            public const string PO_FM_PLC_INFO_A_GET = "PO72";

            /// <summary>
            /// /*설비데이터수집(JOB STATE 내려옴)*/
            /// SP_CALL_M_OM_PO330
            /// </summary>
            public const string PO_FM_PLC_INFO_JOB_STATE_GET = "PO73";


            /// <summary>
            /// /*창고출고대상조회*/
            /// SP_CALL_M_OM_PO340
            /// </summary>
            public const string PO_STOCK_MOVE_GET = "PO81";




            #endregion 

            #region MIXING

            /// <summary>
            /// Only the two-letter area prefix, not a full four-character code like the others, so
            /// it cannot be sent as a request on its own.
            /// </summary>
            public const string MIXING = "MX";

            /// <summary>
            /// MIXING 혼련 작업지시 조회
            /// </summary>
            public const string MX_REVIEW = "MX01";

            /// <summary>
            /// MIXING 혼련 작업지시 원료 조회
            /// </summary>
            public const string MX_MATERIAL_REVIEW = "MX02";

            /// <summary>
            /// Saves a measuring (weighing) step for a mixing work order.
            /// </summary>
            public const string MX_MEASURE_WORK = "MX03";

            /// <summary>
            /// Starts a mixing job; MX_WORK_END closes it.
            /// </summary>
            public const string MX_WORK_START = "MX04";

            /// <summary>
            /// Ends a mixing job started with MX_WORK_START.
            /// </summary>
            public const string MX_WORK_END = "MX05";

            /// <summary>
            /// Codes MX10 to MX12 cover chemical work orders, their materials and the mixing count.
            /// </summary>
            public const string MX_CHEMICAL_REVIEW = "MX10";

            public const string MX_CHEMICAL_MATERIAL_REVIEW = "MX11";

            public const string MX_MIXING_COUNT = "MX12";

            /// <summary>
            /// Codes MX21 to MX29 cover carbon and oil dosing: sequence, rules, materials, weights,
            /// PLC values, division and scans. MX29 is the only one that saves.
            /// </summary>
            public const string MX_CARBON_OIL_SEQ_REVIEW = "MX21";

            public const string MX_CARBON_OIL_RULE_REVIEW = "MX22";

            public const string MX_CARBON_OIL_MATERIAL_REVIEW = "MX23";

            public const string MX_CARBON_OIL_WGT_REVIEW = "MX24";

            public const string MX_CARBON_OIL_PLC_REVIEW = "MX25";

            public const string MX_CARBON_OIL_DIV_REVIEW = "MX26";

            public const string MX_CARBON_OIL_WORKORDER_SCAN_REVIEW = "MX27";

            public const string MX_CARBON_OIL_MATERIAL_SCAN_REVIEW = "MX28";

            public const string MX_CARBON_OIL_MATERIAL_SCAN_SAVE = "MX29";

           

            #endregion 


            #region 대기목록 
            /// <summary>
            /// Queries the waiting list; the other DY codes cover the carts, receiving, shipping
            /// and stock for that list.
            /// </summary>
            public const string DY_REVIEW = "DY01";
            
            /// <summary>
            /// 대차 정보 조회 
            /// </summary>
            public const string DY_CART_REVIEW = "DY02";

            /// <summary>
            /// 대차 무게 저장
            /// </summary>
            public const string DY_CART_WGT_SAVE = "DY03";


            /// <summary>
            /// IPGO 랏 스켄 정보 조회 
            /// </summary>
            public const string DY_IPGO_LOT_SCAN_REVIEW = "DY04";

            /// <summary>
            /// IPGO SAVE
            /// </summary>
            public const string DY_IPGO_SAVE = "DY05";

            /// <summary>
            /// 다음 작성 협업 
            /// </summary>
            public const string DY_OUTPUT_COMPANY_REVIEW = "DY06";

            /// <summary>
            /// Scans lots for shipping; DY08 saves the shipment.
            /// </summary>
            public const string DY_OUTPUT_LOT_SCAN_REVIEW = "DY07";

            public const string DY_OUTPUT_SAVE = "DY08";

            /// <summary>
            /// DY09 reads stock, DY10 reads standard weights and DY11 saves temporary data.
            /// </summary>
            public const string DY_STOCK_REVIEW = "DY09";

            public const string DY_STAND_WGT_REVIEW = "DY10";

            public const string DY_TEMP_SAVE = "DY11";

            #endregion

            #region 비가동 

            /// <summary>
            /// Downtime codes. WS41 to WS43 are queries, and WS44 to WS46 start, end or cancel a
            /// downtime record.
            /// </summary>
            public const string STOPWORK_REVIEW = "WS41";
            public const string STOPWORK_M_REVIEW = "WS42";
            public const string STOPWORK_S_REVIEW = "WS43";
            public const string STOPWORK_START = "WS44";
            public const string STOPWORK_END = "WS45";
            public const string STOPWORK_CANCEL = "WS46";

            /// <summary>
            /// 근무자,근무작업장 확인
            /// </summary>
            public const string STOPWORK_FAC_INFO = "WS47";


            #endregion

            #region LOT 라벨 

            /// <summary>
            /// 근무자 정보 확인 
            /// SP_CALL_M_OM_PO100
            /// </summary>
            public const string LABEL_WORK_REVIEW = "LP01";

            /// <summary>
            /// LOT 정보 조회 
            /// </summary>
            public const string LABEL_LOT_REVIEW = "LP02";

            /// <summary>
            /// 유효기간 조회 
            /// </summary>
            public const string LABEL_VALIDDATE_REVIEW = "LP03";

            /// <summary>
            /// 라벨 출력정보 저장 
            /// </summary>
            public const string LABEL_PRINTOUT = "LP04";

            #endregion
        }



    }
}
