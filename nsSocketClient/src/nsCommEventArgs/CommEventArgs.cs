/*
 * Event data carrying a pair of strings, Wp and Lp, set by the constructor and changeable
 * afterwards through their properties.
 */
using System;

namespace nsCommEventArgs
{
	/// <summary>
	/// CommEventArgs에 대한 요약 설명입니다.
	/// </summary>
	public class CommEventArgs : System.EventArgs
	{
		private string m_Wp;
		private string m_Lp;
		
		public CommEventArgs(string Wp, string Lp)
			{
			m_Wp = Wp;
			m_Lp = Lp;
		}
		
		public string Wp
		{
			get {return m_Wp;}
			set {m_Wp = value;}
		}

		public string Lp
		{
			get {return m_Lp;}
			set {m_Lp = value;}
		}
	}
}
