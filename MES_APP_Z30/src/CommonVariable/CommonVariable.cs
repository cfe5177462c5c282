using System;
using PririRix;

namespace CommonVariable
{
	public static class CommonVariable
	{
		#region [ StandardViewCode ]
		private static string _LoginUserID
		{ get; set; }

		private static string _LoginUserName
		{ get; set; }

		private static string _LoginPlantCD
		{ get; set; }

		private static string _LoginDept
		{ get; set; }

		private static string _LoginBpCD
		{ get; set; }

		#endregion
	
		#region [ StandardViewCode ]
		//로그인 UserID
		public static string LoginUserID
		{
			get{ return _LoginUserID;}
			set{ _LoginUserID = value;}
		}	

		//로그인 UserName
		public static string LoginUserName
		{
			get{ return _LoginUserName;}
			set{ _LoginUserName = value;}
		}	
		
		//로그인 PlantCD
		public static string LoginPlantCD
		{
			get{ return _LoginPlantCD;}
			set{ _LoginPlantCD = value;}
		}
		
		//로그인 Dept
		public static string LoginDept
		{
			get{ return _LoginDept;}
			set{ _LoginDept = value;}
		}
				
		//Login BPCD
		public static string LoginBpCD
		{
			get{ return _LoginBpCD;}
			set{ _LoginBpCD = value;}
		}
		#endregion


		/// <param name="ConnectionString">DB연결 문자열</param>
		/// <param name="UserID">사용자 ID</param>
		public static string[] gStrGlobalCollection(string ConnectionString, string UserID)
		{


			// Returns a fixed 37-slot table whose meaning is tied to each index, so entries must
			// keep their positions when values change.
			string[] strReturn = new string[37];

			string strDB_Name = ""; 
			int iVar;
			

			#region (IF문) DB설정 정보 확인
			// DB 정보 취득
			iVar = ConnectionString.IndexOf("Initial Catalog=");
			// The key is looked up in the passed ConnectionString, and the DB name
			// stays empty unless the key is found past position 0.
			if(iVar > 0)
			{
				int iVarEnd = ConnectionString.IndexOf(";", iVar);
				// Without a ';' after the key the name runs to the end of the string, so a catalog
				// given as the last entry with no trailing ';' is still picked up.
				if(iVarEnd < 0) iVarEnd = ConnectionString.Length;
				if(iVarEnd > 0)
				{
					// 16 is the length of "Initial Catalog=", so the substring starts at the
					// value. For "Data Source=s;Initial Catalog=MES;" this yields "MES".
					iVar += 16;
					strDB_Name = ConnectionString.Substring(iVar, iVarEnd - iVar);
				}
			}
			#endregion

			string strTrade_Station = "203.0.113.11";
			string strValue_Pack_Station = "203.0.113.228"; 	// 전자거래 IP주소
			string strValue_Pack_Pass = "";

			#region (배열정보 초기화)
			strReturn[0] = strDB_Name;			//A DB명
			strReturn[1] = strTrade_Station;	//B TRADE_STATION(수신)
			strReturn[2] = "2";
			strReturn[3] = strValue_Pack_Station;//D VALUE_PACK( TRADE STATION 송신 체크 시 )  
			strReturn[4] = "KO566";				//E COMPANY_CODE
			strReturn[5] = "KRW";				//F APP_METHOD( 통화단위 : KRW = 원단위, USD = 달러단위 표시)
			// Same DB name as slot 0, so both slots change together.
			strReturn[6] = strDB_Name;			//G AUTO_POST_DBNAME(수/송신확정 작업 시 사용  set 선언 체크에 필요)
			strReturn[7] = strValue_Pack_Pass;	//H VALUE PACK 송신 패스
			strReturn[8] = "a";
			strReturn[9] = "b";
			strReturn[10] = "KO";				//J ERP_COUNTRY_CODE
			strReturn[11] = "324000000000";		//K 수/송신 거래처 사업자등록번호
			strReturn[12] = "d";
			strReturn[13] = "e";
			strReturn[14] = "yyyy-MM-dd";		//N 서버 기본 날짜 포맷
			strReturn[15] = "-";
			strReturn[16] = "1900-01-01";		//P DB SERVER DATE
			strReturn[17] = "f";
			// The only slot taken from the caller; every other slot is a constant or the parsed DB
			// name.
			strReturn[18] = UserID;				//Q USERID
			strReturn[19] = "g";
			strReturn[20] = "h";
			strReturn[21] = "";
			strReturn[22] = "'";
			strReturn[23] = "3600";
			strReturn[24] = "U";				//T [EDI Default 인터페이스 방식 = "U"]
			strReturn[25] = "k";
			strReturn[26] = "l";
			strReturn[27] = "DD";
			strReturn[28] = "V27AdminDB";
			strReturn[29] = "20090207";
			strReturn[30] = "PACOS";			//Z 품목그룹(ITEM_GROUP)
			strReturn[31] = "KO566_Default";	//AA 거부/승인시 사인서 기본 저장 이름
			strReturn[32] = "F";				//AB 기간 오픈 관련 마스터 체크 유무
			strReturn[33] = "3600";				//AC 자동 스케쥴 타이머 시간
			strReturn[34] = "ko-KR";
			strReturn[35] = "en-US";
			strReturn[36] = "KO566";			//AF 사업자 코드
			#endregion
			
			return strReturn;
		}
	}
}
