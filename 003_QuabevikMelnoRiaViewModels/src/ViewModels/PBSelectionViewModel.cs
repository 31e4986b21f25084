using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
	/// <summary>
	/// A priority boarding choice of one passenger: the same counts, price and removal state as a priority
	/// check-in choice, removed through its own command.
	/// </summary>
	public class PBSelectionViewModel : PriorityCheckInSelectionViewModel
	{
		public Command RemovePBCommand { get; set; }

		public PBSelectionViewModel() { }
		public PBSelectionViewModel(PBSelectionViewModel source) : base(source) { }
	}
}
