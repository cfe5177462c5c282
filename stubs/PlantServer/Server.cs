// Stands in for the plant server: SocketClient's STX/ETX frames on 127.0.0.1; VS01/VS03 from a folder, CM98/CM99 through HandleDb.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PlantServer
{
	/// <summary>
	/// One request per connection: STX + payload + ETX in, STX + "00" + data (or an error text) + ETX out.
	/// VS01 name    : "00" + the version kept in the file "name.ver" beside the file in the folder.
	/// VS03 name    : "00" + size, then after the client's ACK the file's bytes, raw.
	/// CM98/CM99 ...: answered by HandleDb (DbRequests.cs); without it the reply stays an error text.
	/// </summary>
	public partial class Server
	{
		private const byte   STX            = 0x02;
		private const byte   ETX            = 0x03;
		private const byte   ACK            = 0x06;
		private const char   COLUMNS        = (char)4;
		private const int    READ_TIMEOUT   = 60000;

		public  string       szFolder       = "";
		public  string       szDbFile       = "";

		static int Main(string[] args)
		{
			if(args.Length < 2)
			{
				Console.Error.WriteLine("PlantServer.exe <port> <folder> [<database file>]");
				return 2;
			}

			Server oServer   = new Server();
			oServer.szFolder = Path.GetFullPath(args[1]);
			oServer.szDbFile = args.Length > 2 ? args[2] : "";
			oServer.Run(Int32.Parse(args[0]));
			return 0;
		}

		partial void HandleDb(string szRequest, ref string szReply);

		public void Run(int nPort)
		{
			TcpListener oListener = new TcpListener(IPAddress.Loopback, nPort);
			oListener.Start();
			Console.WriteLine("PlantServer 127.0.0.1:" + nPort + " " + szFolder);

			while(true)
			{
				TcpClient oClient = oListener.AcceptTcpClient();
				ThreadPool.QueueUserWorkItem(delegate { Serve(oClient); });
			}
		}

		private void Serve(TcpClient oClient)
		{
			try
			{
				oClient.ReceiveTimeout = READ_TIMEOUT;
				NetworkStream oStream  = oClient.GetStream();
				string        szRequest = ReadFrame(oStream);

				if(szRequest == null)
					return;

				string[] arField = szRequest.Split(COLUMNS);
				string   szSid   = arField[0].Length >= 4 ? arField[0].Substring(0, 4) : arField[0];
				string   szPath  = arField.Length > 1 ? Path.Combine(szFolder, Path.GetFileName(arField[1])) : "";
				string   szReply = "99처리할 수 없는 요청입니다. (" + szSid + ")";

				if(szSid == "VS01" || szSid == "VS03")
				{
					if(!File.Exists(szPath) || !File.Exists(szPath + ".ver"))
						szReply = "99서버에 없는 파일입니다. (" + (arField.Length > 1 ? arField[1] : "") + ")";
					else if(szSid == "VS01")
						szReply = "00" + File.ReadAllText(szPath + ".ver").Trim();
					else
						szReply = "00" + new FileInfo(szPath).Length;
				}
				else if(szSid == "CM98" || szSid == "CM99")
				{
					HandleDb(szRequest, ref szReply);
				}

				WriteFrame(oStream, szReply);

				if(szSid == "VS03" && szReply.StartsWith("00") && oStream.ReadByte() == ACK)
				{
					byte[] bData = File.ReadAllBytes(szPath);
					oStream.Write(bData, 0, bData.Length);
				}
			}
			catch(Exception ex)
			{
				Console.Error.WriteLine(ex.Message);
			}
			finally
			{
				oClient.Close();
			}
		}

		/// <summary>
		/// Reads up to ETX; gives the payload between STX and ETX, or null when the peer closes first.
		/// </summary>
		private static string ReadFrame(NetworkStream oStream)
		{
			MemoryStream oBuffer = new MemoryStream();
			int          nByte;

			while((nByte = oStream.ReadByte()) >= 0)
			{
				if(nByte == ETX)
				{
					byte[] bFrame = oBuffer.ToArray();
					int    nStart = bFrame.Length > 0 && bFrame[0] == STX ? 1 : 0;
					return Encoding.Default.GetString(bFrame, nStart, bFrame.Length - nStart);
				}
				oBuffer.WriteByte((byte)nByte);
			}
			return null;
		}

		private static void WriteFrame(NetworkStream oStream, string szPayload)
		{
			byte[] bPayload = Encoding.Default.GetBytes(szPayload);
			byte[] bFrame   = new byte[bPayload.Length + 2];

			bFrame[0] = STX;
			Buffer.BlockCopy(bPayload, 0, bFrame, 1, bPayload.Length);
			bFrame[bFrame.Length - 1] = ETX;
			oStream.Write(bFrame, 0, bFrame.Length);
		}
	}
}
