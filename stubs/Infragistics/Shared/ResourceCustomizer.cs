// Stand-in for Infragistics.Shared.ResourceCustomizer: the texts a control shows, replaced by name.
using System.Collections.Generic;

namespace Infragistics.Shared
{
	public class ResourceCustomizer
	{
		private readonly Dictionary<string, string> _strings = new Dictionary<string, string>();

		public void SetCustomizedString(string name, string value)
		{
			_strings[name] = value;
		}
	}
}
