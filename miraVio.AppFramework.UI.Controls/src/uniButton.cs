/*
 * A button whose caption is the name of its ButtonText value. A non-empty UserDefinedText wins
 * whichever of the two is set first.
 */
using System.ComponentModel;
using Infragistics.Win.Misc;
using miraVio.AppFramework.UI.Variables;

namespace miraVio.AppFramework.UI.Controls
{
	/// <summary>
	/// Button of the framework: its caption comes from ButtonText unless UserDefinedText is given.
	/// </summary>
	public class uniButton : UltraButton
	{
		private enumDef.ButtonText _buttonText;

		private string _userDefinedText;

		public uniButton()
		{
		}

		public uniButton(IContainer container)
		{
			container.Add(this);
		}

		[Category("miraVio")]
		public enumDef.ButtonText ButtonText
		{
			get { return _buttonText; }
			set
			{
				_buttonText = value;
				// While a custom caption exists, changing ButtonText only updates _buttonText and
				// leaves Text alone.
				if (string.IsNullOrEmpty(_userDefinedText))
				{
					Text = value.ToString();
				}
			}
		}

		[Category("miraVio")]
		public string UserDefinedText
		{
			get { return _userDefinedText; }
			set
			{
				_userDefinedText = value;
				// Null or empty leaves the current Text as it is and does not bring back the
				// ButtonText caption.
				if (!string.IsNullOrEmpty(value))
				{
					Text = value;
				}
			}
		}
	}
}
