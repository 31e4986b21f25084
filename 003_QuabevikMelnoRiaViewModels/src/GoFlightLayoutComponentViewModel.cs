/*
 * Flight layout component view model that replaces the inherited Subscribe with an empty body.
 */
namespace Quabevik.MelnoRia.ViewModels
{
	public class GoFlightLayoutComponentViewModel : global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.FlightLayoutComponentViewModel
	{
		public GoFlightLayoutComponentViewModel()
		{

		}
		public override void Subscribe()
		{
		}
	}
}
