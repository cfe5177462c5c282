// Stand-in for Infragistics.Win.UltraWinGrid.Activation: whether a grid cell can be activated and edited.
namespace Infragistics.Win.UltraWinGrid
{
	public enum Activation { AllowEdit = 0, ActivateOnly, NoEdit, Disabled }
}
