// Stand-in for Infragistics.Win.BeforeExitEditModeEventArgs: raised before an editor leaves edit mode.
using System.ComponentModel;

namespace Infragistics.Win
{
	public class BeforeExitEditModeEventArgs : CancelEventArgs
	{
		public BeforeExitEditModeEventArgs(bool forceExit, bool applyChanges)
		{
			IsForcingExit = forceExit;
			ApplyChanges = applyChanges;
		}

		/// <summary>True when the edit must end whatever Cancel says.</summary>
		public bool IsForcingExit { get; private set; }

		/// <summary>True when the edited value is kept.</summary>
		public bool ApplyChanges { get; private set; }
	}
}
