/*
 * Drives a flight layout component in two parts. Subscribe listens on the booking topic for
 * "Fare_Selected" messages. It highlights whichever fare button, standard or business, carries a
 * selection with the same MarketKey, and resets both buttons otherwise. It also makes the info tap
 * broadcast a navigation message before navigating. UpdateStandardFareButton marks each missing
 * fare's button as unavailable. View and its BindingContext must be set before any member is used.
 */
using System;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using static MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.ViewAbstractions;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class FlightLayoutComponentViewModel : BaseViewModel, IFlightLayoutComponentViewModel
	{
		#region Properties

		public virtual IFlightLayoutComponent View { get; set; }

		/// <summary>
		/// Legs throws InvalidCastException if the bound context is not an IFlightViewModel.
		/// </summary>
		public virtual object Legs => ((IFlightViewModel) View.BindingContext).Legs;

		#endregion

		public FlightLayoutComponentViewModel() : base(false, false) {}

		public virtual void Subscribe()
		{
			MessagingCenter.Subscribe<Message>(this, Topics.BOOKING, args =>
			{
				if (args.Flag == "Fare_Selected")
				{
					var flightFare = args.Object as FlightFareSelectionViewModel;
					// The exact-type check skips subclasses. Nothing happens while the fare
					// buttons are hidden.
					if (flightFare != null && flightFare.GetType() == typeof(FlightFareSelectionViewModel) && View.AreFareButtonsVisible)
					{
						// Buttons without a parameter get an empty selection, so MarketKey can be
						// read; its key is "".
						if (View.StandardFareButton.CommandParameter == null)
							View.StandardFareButton.CommandParameter = new FlightFareSelectionViewModel();

						if (View.BusinessFareButton.CommandParameter == null)
							View.BusinessFareButton.CommandParameter = new FlightFareSelectionViewModel();

						var standardFlightKey = (View.StandardFareButton.CommandParameter as FlightFareSelectionViewModel).MarketKey;
						var businessFlightKey = (View.BusinessFareButton.CommandParameter as FlightFareSelectionViewModel).MarketKey;
						// Standard is checked first, so when both buttons hold the same key,
						// standard is highlighted.
						if (View.StandardFareButton.CommandParameter is FlightFareSelectionViewModel && flightFare.MarketKey == standardFlightKey)
						{
							View.StandardFareButton.Style = (Style) Application.Current.Resources["PrimaryButtonStyle"];
							View.BusinessFareButton.Style = (Style) Application.Current.Resources["SecondaryButtonStyle"];
							return;
						}
						if (View.BusinessFareButton.CommandParameter is FlightFareSelectionViewModel && flightFare.MarketKey == businessFlightKey)
						{
							View.BusinessFareButton.Style = (Style) Application.Current.Resources["PrimaryButtonStyle"];
							View.StandardFareButton.Style = (Style) Application.Current.Resources["SecondaryButtonStyle"];
							return;
						}
						// Neither button matched, meaning the selection belongs to another flight,
						// so both buttons show the secondary style.
						View.StandardFareButton.Style = (Style)Application.Current.Resources["SecondaryButtonStyle"];
						View.BusinessFareButton.Style = (Style)Application.Current.Resources["SecondaryButtonStyle"];
					}
				}
			});

			View.InfoButtonGestureRecognizer.Tapped += (sender, e) =>
			{
				// The message is sent before NavigateToInfo, so listeners hear of the navigation
				// first.
				MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_FlightInformation");
				View.NavigateToInfo();
			};
		}

        public virtual void UpdateStandardFareButton()
        {
            // This does nothing unless the context is a Flight. Despite the name, it updates the
            // business button too.
            if (View.BindingContext is Flight flight)
            {
                // A fare that is present leaves its button text unchanged.
                if (flight.StandardFare == null)
                {
                    View.StandardFareButton.Text = AppResources.UnavailableTxt;
                }
                if (flight.BusinessFare == null)
                {
                    View.BusinessFareButton.Text = AppResources.UnavailableTxt;
                }
            }
        }
	}
}
