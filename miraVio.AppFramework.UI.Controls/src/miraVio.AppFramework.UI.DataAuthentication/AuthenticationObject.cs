using System.Collections.Generic;
using System.Data;

namespace miraVio.AppFramework.UI.DataAuthentication
{
	/// <summary>
	/// Data authority of one control of a screen: the values the user may see and enter there.
	/// With no values listed, every value is allowed.
	/// </summary>
	public class AuthenticationObject
	{
		public string ControlID;

		public List<string> AllowedValues = new List<string>();

		public AuthenticationObject(string controlID, params string[] allowedValues)
		{
			ControlID = controlID;
			AllowedValues.AddRange(allowedValues);
		}

		public bool VerifyData(string value)
		{
			return AllowedValues.Count == 0 || AllowedValues.Contains(value);
		}

		/// <summary>Removes the rows whose key column holds a value that is not allowed.</summary>
		public void FilterDatas(DataTable table, string keyColumn)
		{
			for (int i = table.Rows.Count - 1; i >= 0; i--)
			{
				if (!VerifyData(table.Rows[i][keyColumn].ToString()))
				{
					table.Rows.RemoveAt(i);
				}
			}
		}
	}
}
