/*
 * A tree node subclass that adds nothing to UltraTreeNode.
 */
using Infragistics.Win.UltraWinTree;

namespace miraVio.AppFramework.UI.Controls
{
	public class uniTreeNode : UltraTreeNode
	{
		public uniTreeNode()
		{
		}
	}
}
