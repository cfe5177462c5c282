/*
 * TCP client for framed request-and-reply exchanges: each message is sent between STX and ETX
 * bytes, and a reply is read until it ends in ETX or reaches a given length. SocketOpen stores the
 * socket in ClientSocket, which SocketSend, SocketReceive and SocketClose then use, so those calls
 * must follow a successful SocketOpen. SocketSendRecv runs the whole open, send, receive and close
 * sequence and checks a two-digit status in the reply. Failures are reported by a false return
 * with a message in szSocketMgs, and most failure paths also clear szRecvData and bRecvData.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using nsCommEventArgs;
using nsMyUtil;

namespace nsSocketClient
{
	/// <summary>
	/// SocketClient에 대한 요약 설명입니다.
	/// </summary>
	public class SocketClient
	{
		#region [Sound File]

		public struct WAV
		{
			public const String Ok     = "Ok.wav";
			public const String Error  = "Error.wav";
			public const String Cdma   = "Cdma.wav";
		}

		#endregion [Sound File]

		/// <summary>
		/// Size of the buffer for each Receive call; longer replies arrive over several calls and
		/// are joined.
		/// </summary>
		private const     Int32 MAX_BUFFER_SIZE                   = 50000;
		private const     char  STX                               = '\u0002';
		private const     char  ETX                               = '\u0003';
		private const     int   WM_USER                           = 0x0400;
		private const     int   WM_EMULENABLE                     = WM_USER + 36;
		private const     int   WM_EMULDISABLE                    = WM_USER + 37;
		/// <summary>
		/// Poll takes microseconds, so 180,000,000 is 180 seconds.
		/// </summary>
		private const     int   SOCKET_READ_TIMEOUT               = 180000000; // 3분
		public  string         szHomeDir                                      = "";
		public  bool           IsCDMA                                         = true;
		/// <summary>
		/// Text of the last reply without its STX and ETX, filled by the parameterless
		/// SocketReceive.
		/// </summary>
		public  string         szRecvData                                     = "";
		/// <summary>
		/// The last reply as raw bytes, with STX and ETX still in place.
		/// </summary>
		public  byte[]         bRecvData                                      = new byte[0];
		public  string         szSocketMgs                                    = "";
		
		private MyCommunicationEventHandler comChangedHandler;
		/// <summary>
		/// Handlers are combined and removed under a lock on this object, so each change to the
		/// delegate list is made as one step.
		/// </summary>
		public event MyCommunicationEventHandler ComChanged
		{
			add
			{
				lock (this)
				{
					comChangedHandler = (MyCommunicationEventHandler) System.Delegate.Combine(comChangedHandler, value);
				}
			}
			remove
			{
				lock (this)
				{
					comChangedHandler = (MyCommunicationEventHandler) System.Delegate.Remove(comChangedHandler, value);
				}
			}
		}

		private  IPEndPoint  IpEndPoint;
		private  IPAddress   IPAddr;
		private  Socket      ClientSocket;

		[DllImport("coredll.dll", SetLastError=true)]
		private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		[DllImport("coredll.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto)]
		private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		public SocketClient()
 		{
		}

		/// <summary>
		/// Connects and then closes straight away, to check that the server accepts connections; on
		/// failure the reason is left in szSocketMgs. Only SocketException is caught, so a
		/// malformed address or port throws to the caller.
		/// </summary>
		public Boolean SocketTest(String szServerIP, String szPortNo)
		{
			Cursor.Current = Cursors.WaitCursor;

 			try
 			{
 				ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				IPAddr       = System.Net.IPAddress.Parse(szServerIP);
				IpEndPoint   = new System.Net.IPEndPoint (IPAddr, System.Int32.Parse(szPortNo));

	            ClientSocket.Connect(IpEndPoint);
				if(!ClientSocket.Connected)
				{
					return false;
				}
				
            ClientSocket.Shutdown(SocketShutdown.Both);
            ClientSocket.Close();
            return true;
 			}
 			catch (SocketException se)
 			{
 				szRecvData    = "";
				bRecvData     = new Byte[0];
				szSocketMgs   = se.Message;
				return false;
 			}
			finally 
			{
				Cursor.Current = Cursors.Default;
			}
			
		}

		/// <summary>
		/// Creates a new socket on every call and connects it to the parsed address, replacing any
		/// earlier ClientSocket.
		/// </summary>
		public Boolean SocketOpen(String szServerIP, String szPortNo)
		{
			try
			{
				ClientSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				if(ClientSocket.Connected)
				{
					ClientSocket.Close();
				}
				IPAddr = IPAddress.Parse(szServerIP);
            IpEndPoint   = new System.Net.IPEndPoint (IPAddr, System.Int32.Parse(szPortNo));
				ClientSocket.Connect(IpEndPoint);
			}
 			catch (SocketException se)
 			{
				szRecvData    = "";
				bRecvData     = new Byte[0];
				szSocketMgs   = se.Message;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Expects ClientSocket to exist from an earlier SocketOpen. A socket that is already
		/// disconnected counts as closed.
		/// </summary>
		public Boolean SocketClose()
		{
			try
			{  
				if(!ClientSocket.Connected)
				{
					return true;
				}

				ClientSocket.Shutdown(SocketShutdown.Both);
				ClientSocket.Close();
				return true;
			}
			catch (SocketException se)
			{
				szRecvData    = "";
				bRecvData     = new Byte[0];
				szSocketMgs   = se.Message;
				return false;
			}
		}

		public Boolean SocketSend(String SendData)
		{
			try
			{
				// Encodes the text with Encoding.Default before sending it.
				Byte[] SendBytes = System.Text.Encoding.Default.GetBytes(SendData);
				ClientSocket.Send(SendBytes, SendBytes.Length, SocketFlags.None);
				return true;
			}
			catch (SocketException se)
			{
				szRecvData    = "";
				bRecvData     = new Byte[0];
				szSocketMgs   = se.Message;
				return false;
			}
		}

		public Boolean SocketSend(Byte[] bTmp)
		{
			try
			{
				Byte[] SendBytes = bTmp;
				ClientSocket.Send(SendBytes, SendBytes.Length, SocketFlags.None);
				return true;
			}
			catch (SocketException se)
			{
				szRecvData    = "";
				bRecvData     = new Byte[0];
				szSocketMgs   = se.Message;
				return false;
			}
		}

		/// <summary>
		/// Reads one reply. With nLength &lt;= 0 it reads until the data ends in ETX and then
		/// requires a leading STX; with a positive nLength it reads until exactly nLength bytes
		/// have arrived. ComChanged is raised with each chunk's size. Unlike the parameterless
		/// version, it leaves szRecvData untouched.
		/// </summary>
		public Boolean SocketReceive(Int32 nLength)
		{
			try
			{
				if(!ClientSocket.Connected)
				{
					szSocketMgs = "Socket 수신 오류\n연결이 끊어져 있습니다.";
					return false;
				}

				// Only the wait for the first data is bounded; the Receive calls that follow block
				// without a timeout.
				if(!ClientSocket.Poll(SOCKET_READ_TIMEOUT,SelectMode.SelectRead))
				{
					szSocketMgs = "Socket 수신 오류\n지정된 시간안에 자료가 도착하지 않았습니다.";
					return false;
				}

				// This resolves to nsSocketClient.CommEventArgs rather than the imported
				// nsCommEventArgs one, because types of the enclosing namespace are found before
				// those brought in by using directives.
				CommEventArgs  CommArgs  = new CommEventArgs(0);
				Byte[] TempData	         = new Byte[0];
				Byte[] RecvData          = new Byte[MAX_BUFFER_SIZE];
				Int32  RecvLength        = 0;

				// Receive returns 0 when the peer closes the connection, which also ends the loop.
				while((RecvLength = ClientSocket.Receive(RecvData, RecvData.Length, SocketFlags.None))>0)
				{
					CommArgs.CommBytes = RecvLength;
					OnCommEvent(CommArgs);
					// Appends the new chunk to what has arrived so far: after chunks of 3 and 2
					// bytes, TempData holds 5 bytes.
					Byte[] JoinData = MyUtil.ConvertByte(TempData,MyUtil.ConvertByte(RecvData,0,RecvLength));
					TempData    = new Byte[JoinData.Length];
					// ConvertByte(byte[]) returns its argument, so TempData now refers to JoinData
					// itself.
					TempData    = MyUtil.ConvertByte(JoinData);
					if(nLength <= 0) // 최종 ETX가 수신되면 읽기완료
					{
						if(TempData[TempData.Length-1] == ETX)
						{
							break;
						}
					}
					else
					{
						// Only an exact match stops the loop early. If the total passes nLength,
						// the loop runs until the peer closes and the length check below then
						// refuses the data.
						if(TempData.Length == nLength)
						{
							break;
						}
					}
				}
				
				if(nLength <= 0) // 최종 ETX가 수신되면 읽기완료
				{
					// A frame missing STX or ETX is refused; an empty buffer throws here and is
					// caught as a general Exception.
					if(!(TempData[0] == STX) |
						!(TempData[TempData.Length-1] == ETX))
					{
						szSocketMgs = "Socket 수신 오류\n잘못된 수신 데이터입니다.";
						return false;
					}                        
				}
				else
				{
					if(TempData.Length != nLength)
					{
						szSocketMgs = "Socket 수신 오류\n잘못된 수신 데이터입니다.";
						return false;
					}
				}

				// In framed mode bRecvData keeps the STX and ETX bytes.
				bRecvData = new Byte[TempData.Length];
				bRecvData = MyUtil.ConvertByte(TempData);
				return true;
			}
			catch (SocketException se)
			{
				szSocketMgs = "Socket 수신 오류\n" + se.Message;
				return false;
			}
			catch (Exception ex)
			{
				szSocketMgs = "Socket 수신 오류\n" + ex.Message;
				return false;
			}
		}

		/// <summary>
		/// Reads one STX-to-ETX reply and stores it twice: bRecvData with the frame bytes and
		/// szRecvData with the text between them. For the bytes STX '0' '0' 'O' 'K' ETX, szRecvData
		/// becomes "00OK".
		/// </summary>
		public Boolean SocketReceive()
		{
			try
			{
				if(ClientSocket.Poll(SOCKET_READ_TIMEOUT,SelectMode.SelectRead))
				{
					Byte[] TempData	  = new Byte[0];
					Byte[] RecvData   = new Byte[MAX_BUFFER_SIZE];
					Int32  RecvLength =    0;

					while((RecvLength = ClientSocket.Receive(RecvData, RecvData.Length, SocketFlags.None))>0)
					{
						Byte[] JoinData = nsMyUtil.MyUtil.ConvertByte(TempData,nsMyUtil.MyUtil.ConvertByte(RecvData,0,RecvLength));
						TempData  = new Byte[JoinData.Length];
						TempData  = nsMyUtil.MyUtil.ConvertByte(JoinData);
						if(TempData[TempData.Length-1] == ETX)
						{
							break;
						}
					}

					// Reached when the peer closes before sending anything.
					if(TempData.Length <= 0)
					{
						szRecvData    = "";
						bRecvData     = new Byte[0];
						szSocketMgs   = "수신 데이타 오류(데이타 수신 안됨).";
						return false;
						
					}

					if(!(TempData[0] == STX) |
						!(TempData[TempData.Length-1] == ETX))
					{
						szRecvData    = "";
						bRecvData     = new Byte[0];
						szSocketMgs   = "STX, ETX 수신 데이타 오류.";
						return false;
					}
					else
					{
						bRecvData   = new Byte[TempData.Length];
						bRecvData   = nsMyUtil.MyUtil.ConvertByte(TempData);
						// Drops the first and last byte, so a two-byte reply of just STX and ETX
						// gives an empty string.
						szRecvData  = System.Text.Encoding.Default.GetString(TempData,1,TempData.Length-2);
					}
					return true;
				}
				else // 지정된 시간안에 자료가 도착하지 않음
				{
					szRecvData    = "";
					bRecvData     = new Byte[0];
					szSocketMgs   = "지정된 시간안에 자료가 도착하지 않았습니다.";
					return false; 
				}
			}
			catch (SocketException se)
			{
				szRecvData    = "";
				bRecvData     = new Byte[0];
				szSocketMgs   = se.Message;
				return false;
			}
		}
		
		/// <summary>
		/// Wraps szData in STX and ETX and runs open, send, receive and close on a fresh
		/// connection. Success requires the reply text to start with "00". For "01" an empty
		/// message box is shown; for any other code the rest of the text is shown, so "99 Bad
		/// input" displays "Bad input". Connection, send and receive failures show a message box
		/// and return false.
		/// </summary>
		public Boolean SocketSendRecv(String szServerIp,String szPortNo, String szData)
		{
			Cursor.Current = Cursors.WaitCursor;
			
			try
		  {
   			// char + string + char concatenates as text, producing the whole frame as one string.
   			String szTmp    = STX + szData + ETX;

				if(!SocketOpen(szServerIp,szPortNo))
				{
					MessageBox.Show("서버 연결오류!\n" + szSocketMgs );
					return false;
				}

 				if(!SocketSend(szTmp))
				{
					SocketClose();
					MessageBox.Show("서버 전송오류!\n" + szSocketMgs );
					return false;
				}

				if(!SocketReceive())
				{
					SocketClose();
					MessageBox.Show("서버 수신오류!\n" + szSocketMgs );
					return false;
				}
				
				SocketClose();

				// Replies shorter than 2 characters are padded, so they fail as an unknown code.
				szRecvData = szRecvData.PadRight(2);
				if(szRecvData.Substring(0,2) != "00") 
				{
   				if(szRecvData.Substring(0,2) == "01") 
   				{
   					MessageBox.Show("");
   				}
   				else 
   				{
   					MessageBox.Show(szRecvData.Substring(2, szRecvData.Length - 2).Trim());
   				}

					return false;
				}
				return true;
		  }
			finally 
			{
				Cursor.Current = Cursors.Default;
			}
		}
		/// <summary>
		/// Byte version of the exchange; the frame bytes come from ConvertByte, so STX and ETX are
		/// encoded with Encoding.Default. The status is read at offset 3 of the reply text and the
		/// message from offset 5, so "abc00" succeeds while "abc99 Bad" shows "Bad". A reply
		/// shorter than five characters makes Substring throw.
		/// </summary>
		public Boolean SocketSendRecv(String szServerIp,String szPortNo, Byte[] bData )
		{
			Cursor.Current = Cursors.WaitCursor;

			try
		  {
   			Byte[]  bTmp    = new Byte[0];
   			bTmp = MyUtil.ConvertByte(MyUtil.ConvertByte(STX + ""),bData,MyUtil.ConvertByte(ETX + ""));

				if(!SocketOpen(szServerIp,szPortNo))
				{
					MessageBox.Show("서버 연결오류!\n" + szSocketMgs );
					return false;
				}

 				if(!SocketSend(bTmp))
				{
					SocketClose();
					MessageBox.Show("서버 전송오류!\n" + szSocketMgs );
					return false;
				}

				if(!SocketReceive())
				{
					SocketClose();
					MessageBox.Show("서버 수신오류!\n" + szSocketMgs );
					return false;
				}
				
				SocketClose();
				if(szRecvData.Substring(3,2) != "00") 
				{
 				  if(szRecvData.Substring(3,2) == "01") 
 				  {
 					  MessageBox.Show("");
 				  }
 				  else 
 				  {
 					  MessageBox.Show(szRecvData.Substring(5, szRecvData.Length - 5).Trim());
 				  }

					return false;
				}
				return true;
		  }
			finally 
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Runs the handlers synchronously on the thread calling SocketReceive, before the chunk is
		/// appended to the buffer.
		/// </summary>
		private void OnCommEvent(CommEventArgs e)
		{
			if (comChangedHandler != null)
			{
				comChangedHandler(this, e);
			}
		}
	}
} 
