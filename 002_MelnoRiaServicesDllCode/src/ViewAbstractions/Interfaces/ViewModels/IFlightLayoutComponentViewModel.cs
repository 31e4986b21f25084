/*
 * Contract for a flight layout component: read-only untyped legs, its attached view, a Subscribe
 * hook and a refresh of the standard fare button.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using Views;
    using Xamarin.Forms;
    
    public interface IFlightLayoutComponentViewModel
    {
        object Legs { get; }

        IFlightLayoutComponent View { get; set; }

		void Subscribe();

		void UpdateStandardFareButton();
    }
}
