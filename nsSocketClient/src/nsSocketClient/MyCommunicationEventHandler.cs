using System;

namespace nsSocketClient
{
	/// <summary>
	/// ComChanged 이벤트의 대리자입니다. 수신한 바이트 수를 CommEventArgs로 넘깁니다.
	/// </summary>
	public delegate void MyCommunicationEventHandler(object sender, CommEventArgs e);
}
