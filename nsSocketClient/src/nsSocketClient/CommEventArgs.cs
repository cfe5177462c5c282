/*
 * Event data reporting a byte count. SocketReceive(Int32) reuses one instance and updates
 * CommBytes for each chunk it receives.
 */
using System;

namespace nsSocketClient
{
	/// <summary>
	/// CommEventArgs에 대한 요약 설명입니다.
	/// </summary>
	public class CommEventArgs : System.EventArgs
	{
		private Int32 nCommBytes;
		
		public CommEventArgs(Int32 nLength)
			{
			nCommBytes = nLength;
		}
		
		public Int32 CommBytes
		{
			get {return nCommBytes;}
			set {nCommBytes = value;}
		}
	}
}
