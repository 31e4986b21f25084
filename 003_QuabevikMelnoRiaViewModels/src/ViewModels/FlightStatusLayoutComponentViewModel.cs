/*
 * Reads fare and leg data from the binding context of the flight status layout view it is attached
 * to. `GoLegs` hands out that context's legs, and `UpdateStandardFareButton` relabels fare
 * buttons, so `View` and its binding context must be set before either is used.
 */
namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    using global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
    using Quabevik.MelnoRia.Services.Helpers;
    using Quabevik.MelnoRia.Views.Interfaces.Components;
    using Quabevik.MelnoRia.Views.Interfaces.ViewModels;

    public class FlightStatusLayoutComponentViewModel : BaseViewModel, IFlightStatusLayoutComponentViewModel
    {
        /// <summary>
        /// This is a hard cast. A binding context of any other type throws `InvalidCastException`,
        /// and an unset `View` throws `NullReferenceException`.
        /// </summary>
        public virtual object GoLegs => ((IGoFlightStatusViewModelViewModel)((IContentComponentBase)this.View).BindingContext).GoLegs;

        public virtual IFlightStatusLayoutComponent View { get; set; }

        public FlightStatusLayoutComponentViewModel() : base(false)
        {

        }

        public void Subscribe()
        {

        }

        public virtual void UpdateStandardFareButton()
        {
            // This is a soft cast, so a context that is not a `Flight` leaves both buttons
            // untouched.
            var Flight = ((IContentComponentBase)View).BindingContext as global::MelnoRia.Services.DllCode.MobileViewModels.Models.Flight;
            if (Flight != null)
            {
                // Each fare is checked on its own, and a present fare leaves its button's existing
                // text as it is.
                if (Flight.StandardFare == null)
                {
                    View.StandardFareButton.Text = GoHelper.GetResourceString("UnavailableTxt");
                }
                if (Flight.BusinessFare == null)
                {
                    View.BusinessFareButton.Text = GoHelper.GetResourceString("UnavailableTxt");
                }
            }
        }
    }
}
