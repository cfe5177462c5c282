/*
 * Brings listed files up to the server's versions, then hands over to the main program: the Shown
 * handler runs FilesUpdate on the UI thread, shows any collected errors, starts the program and
 * closes, even after failures. For each entry FilesUpdate calls FileVersion and, when needed,
 * FileDown. Both send through SocketRequest, which opens a new connection per request and leaves
 * it open only on a "00" reply, so each caller closes it afterwards. oConfig holds the ini
 * contents between one read and one write, and nRecvBytes is shared by FileDown and
 * Socket_ComChanged for the byte progress.
 */
using System;
using System.IO;
using System.Windows.Forms;

using nsGlobal;
using nsApi;
using nsCommEventArgs;
using nsClientConfig;
using nsSocketClient;
using nsMyUtil;

namespace BelviZo
{
	/// <summary>
	/// 파일 다운로드 창: args[0] 실행할 프로그램, args[1] 파일 목록(파일명 COLUMNS 구분 ROWS ...),
	/// args[2] 서버 IP COLUMNS 포트 COLUMNS, args[3] 파일별 버전을 기록하는 ini 파일.
	/// 서버 버전이 ini의 버전과 다르거나 파일이 없으면 받아서 기록하고, 끝나면 args[0]을 실행하고 닫습니다.
	/// </summary>
	public partial class FilesDownload : Form
	{
		private const string VERSION_SECTION                           = "VERSION";

		private string         szMainPgm                                       = "";
		private string[]       arFileList                                      = new string[0];
		private string         szServerIP                                      = "";
		private string         szPortNo                                        = "";
		private string         szIniFile                                       = "";
		private Int32          nRecvBytes                                      = 0;
		private ClientConfig   oConfig                                         = new ClientConfig();
		public  string         szHomeDir                                       = Application.StartupPath;
		public  string         szErrorMsg                                      = "";

		public FilesDownload(string[] args)
		{
			InitializeComponent();

			// args needs at least four entries or the constructor throws IndexOutOfRangeException;
			// a server entry with no COLUMNS separator leaves szPortNo empty.
			String[] arServer = args[2].Split(Global.Separation.COLUMNS);

			szMainPgm  = args[0];
			arFileList = args[1].Split(Global.Separation.ROWS);
			szServerIP = arServer[0];
			szPortNo   = arServer.Length > 1 ? arServer[1] : "";
			szIniFile  = args[3];
		}

		private void FilesDownload_Shown(object sender, EventArgs e)
		{
			// Paints the form first, because FilesUpdate blocks the UI thread and the window would
			// stay blank until the labels are refreshed in the loop.
			this.Refresh();

			FilesUpdate();

			if(szErrorMsg != "")
			{
				MessageBox.Show(szErrorMsg,"확인");
			}

			Global.Api.ProcessStart(Path.Combine(szHomeDir, szMainPgm));
			this.Close();
		}

		/// <summary>
		/// 목록의 파일을 서버 버전과 비교해 받고 ini에 버전을 기록합니다. 받은 파일 수를 돌려주며,
		/// 오류는 szErrorMsg에 모읍니다 (한 파일의 오류가 나머지 파일을 막지 않습니다).
		/// </summary>
		public Int32 FilesUpdate()
		{
			SocketClient oSocket    = new SocketClient();
			Int32        nDownCount = 0;
			String       szServerVer;

			szErrorMsg = "";

			// A failed test connection ends the update before the ini is read, so nothing is
			// written and 0 is returned.
			if(!oSocket.SocketTest(szServerIP, szPortNo))
			{
				szErrorMsg = "서버 연결오류!\n" + oSocket.szSocketMgs;
				return 0;
			}

			// The ini is read once here and written once at the end; versions recorded in the loop
			// stay in oConfig until ConfigFileWrite.
			oConfig.strConfigFile = Path.Combine(szHomeDir, szIniFile);
			oConfig.ConfigFileRead();

			pgbTotal.Maximum = arFileList.Length;

			for(Int32 i = 0; i < arFileList.Length; i++)
			{
				String[] arColumn   = arFileList[i].Split(Global.Separation.COLUMNS);
				String   szFileName = arColumn[0].Trim();
				// 파일별 플래그(기본값은 모두 "1"): 읽기만 합니다. 코드 어디에도 그 뜻이 나오지 않습니다.
				String   szFlag     = arColumn.Length > 1 ? arColumn[1] : "";

				pgbTotal.Value = i;
				if(szFileName == "")
					continue;

				lblFile.Text = szFileName + " (" + (i + 1) + "/" + arFileList.Length + ")";
				lblFile.Refresh();

				if(!FileVersion(oSocket, szFileName, out szServerVer))
				{
					szErrorMsg += szFileName + " : " + oSocket.szSocketMgs + "\n";
					continue;
				}

				// A file is skipped only when its stored version equals the server's and the file
				// exists locally; a key missing from the ini reads as "", so an empty server
				// version downloads a file only when it is missing.
				if(szServerVer == oConfig.ConfigReadData(VERSION_SECTION, szFileName, "") && MyUtil.FileCheck(Path.Combine(szHomeDir, szFileName)))
					continue;

				if(!FileDown(oSocket, szFileName))
				{
					szErrorMsg += szFileName + " : " + oSocket.szSocketMgs + "\n";
					continue;
				}

				// The version is recorded only after a successful download, so a failed file keeps
				// its old version and is tried again on the next run.
				oConfig.ConfigWriteData(VERSION_SECTION, szFileName, szServerVer);
				nDownCount++;
			}

			pgbTotal.Value = arFileList.Length;
			oConfig.ConfigFileWrite();
			return nDownCount;
		}

		#region [Server Request]

		/// <summary>
		/// VS01: 서버의 파일 버전. 응답 "00" + 버전.
		/// </summary>
		private Boolean FileVersion(SocketClient oSocket, String szFileName, out String szVersion)
		{
			szVersion = "";

			if(!SocketRequest(oSocket, Global.SID.FileVer + Global.Separation.COLUMNS + szFileName))
				return false;

			oSocket.SocketClose();
			// The first two characters are the "00" code SocketRequest already checked; the rest,
			// trimmed, is the version. The connection is closed first because SocketRequest left
			// it open.
			szVersion = oSocket.szRecvData.Substring(2).Trim();
			return true;
		}

		/// <summary>
		/// VS03: 응답 "00" + 크기, ACK를 보내면 그 크기만큼의 파일 내용이 옵니다.
		/// </summary>
		private Boolean FileDown(SocketClient oSocket, String szFileName)
		{
			Int32  nFileSize = 0;
			Byte[] bFileData = new Byte[0];

			if(!SocketRequest(oSocket, Global.SID.FileDown + Global.Separation.COLUMNS + szFileName))
				return false;

			// A reply of "00" + "1024" gives 1024 bytes; anything that is not a non-negative
			// integer fails this file with the socket closed.
			if(!Int32.TryParse(oSocket.szRecvData.Substring(2).Trim(), out nFileSize) || nFileSize < 0)
			{
				oSocket.SocketClose();
				oSocket.szSocketMgs = "수신 데이타 오류(파일 크기).";
				return false;
			}

			nRecvBytes       = 0;
			// Math.Max keeps Maximum at least 1 for a zero-byte file; nRecvBytes is reset because
			// Socket_ComChanged keeps adding to it.
			pgbFile.Maximum  = Math.Max(nFileSize, 1);
			pgbFile.Value    = 0;
			lblBytes.Text    = "0 / " + nFileSize.ToString("#,##0") + " bytes";

			// Attached before ACK is sent, since the content follows the ACK, and detached in
			// finally so later requests on this socket do not move the bar.
			MyCommunicationEventHandler oHandler = new MyCommunicationEventHandler(Socket_ComChanged);
			oSocket.ComChanged += oHandler;

			try
			{
				if(!oSocket.SocketSend(Global.ControlCode.ACK.ToString()))
				{
					oSocket.szSocketMgs = "서버 전송오류!\n" + oSocket.szSocketMgs;
					return false;
				}

				if(nFileSize > 0)
				{
					if(!oSocket.SocketReceive(nFileSize))
					{
						oSocket.szSocketMgs = "서버 수신오류!\n" + oSocket.szSocketMgs;
						return false;
					}
					bFileData = oSocket.bRecvData;
				}
			}
			finally
			{
				oSocket.ComChanged -= oHandler;
				oSocket.SocketClose();
			}

			new MyUtil().FileWrite(Path.Combine(szHomeDir, szFileName), bFileData);
			return true;
		}

		/// <summary>
		/// STX + szData + ETX를 보내고 응답 프레임을 받습니다. 응답 코드가 "00"이 아니면 응답의 메시지를
		/// szSocketMgs에 두고 false를 돌려줍니다 (연결은 "00"일 때만 열린 채로 둡니다).
		/// </summary>
		private Boolean SocketRequest(SocketClient oSocket, String szData)
		{
			if(!oSocket.SocketOpen(szServerIP, szPortNo))
			{
				oSocket.szSocketMgs = "서버 연결오류!\n" + oSocket.szSocketMgs;
				return false;
			}

			if(!oSocket.SocketSend(Global.ControlCode.STX + szData + Global.ControlCode.ETX))
			{
				oSocket.SocketClose();
				oSocket.szSocketMgs = "서버 전송오류!\n" + oSocket.szSocketMgs;
				return false;
			}

			if(!oSocket.SocketReceive())
			{
				oSocket.SocketClose();
				oSocket.szSocketMgs = "서버 수신오류!\n" + oSocket.szSocketMgs;
				return false;
			}

			// For example "01No file" fails with szSocketMgs "No file"; a bare "01", or a reply
			// shorter than two characters, gets the fixed message.
			if(oSocket.szRecvData.Length < 2 || oSocket.szRecvData.Substring(0,2) != "00")
			{
				oSocket.SocketClose();
				oSocket.szSocketMgs = oSocket.szRecvData.Length > 2 ? oSocket.szRecvData.Substring(2).Trim() : "수신 데이타 오류.";
				return false;
			}
			return true;
		}

		#endregion [Server Request]

		private void Socket_ComChanged(object sender, nsSocketClient.CommEventArgs e)
		{
			nRecvBytes     += e.CommBytes;
			// Clamped because setting a ProgressBar Value above Maximum throws, which more bytes
			// than announced would cause.
			pgbFile.Value   = Math.Min(nRecvBytes, pgbFile.Maximum);
			lblBytes.Text   = nRecvBytes.ToString("#,##0") + " / " + pgbFile.Maximum.ToString("#,##0") + " bytes";
			Application.DoEvents();
		}
	}
}
