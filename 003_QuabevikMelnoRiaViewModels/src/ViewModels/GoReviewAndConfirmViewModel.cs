/*
 * View model for the review-and-confirm step of a booking, built on a shared base review view
 * model. The constructor resolves a resource service, wires the Confirm command, creates a
 * shopping cart view model, formats a convenience fee scaled by journey count, and starts loading
 * fare rules without awaiting them. Fare rules are fetched by sending each flight fare's sell key
 * to the resource service. Confirming sends route, dates and balance due to an analytics service,
 * then runs the base passenger-page command. Exceptions in these paths go to GoAppCenter rather
 * than propagating.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using Quabevik.MelnoRia.ViewModels.ViewModels.ShoppingCart;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoReviewAndConfirmViewModel : global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.ReviewAndConfirmViewModel, Quabevik.MelnoRia.Views.Interfaces.ViewModels.IGoReviewAndConfirmViewModel, global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels.IReviewAndConfirmViewModel
    {

        #region Private members

        IGoResourceService _goResourceService;
        List<string> _fareRules;
        #endregion
        public GoShoppingCartViewModel ShoppingCartViewModel { get; set; }
        public ICommand Confirm { get; set; }

        public string ConvenienceFeeCost { get; set; }
        /// <summary>
        /// Gets or sets the fare rules.
        /// </summary>
        /// <value>The fare rules.</value>
        public List<string> FareRules
        {
            get { return _fareRules; }
            // Raising the change notification lets bound views refresh when the fare rules arrive
            // after the constructor has returned.
            set
            {
                _fareRules = value;
                OnPropertyChanged("FareRules");
            }
        }

        /// <summary>
        /// Initializes a new instance of the Quabevik.MelnoRia.ViewModels.GoReviewAndConfirmViewModel class.
        /// </summary>
        public GoReviewAndConfirmViewModel() : base()
        {
            // NewInstance makes DependencyService create a fresh service object for this view
            // model instead of returning a shared one.
            _goResourceService = DependencyService.Get<IGoResourceService>(DependencyFetchTarget.NewInstance);

            Confirm = new Command(ConfirmCommand);
            ShoppingCartViewModel = new GoShoppingCartViewModel(false);

            // The fee is shown only when the per-journey amount is positive.
            if (GoShoppingCartViewModel.ConvenienceFeeDetails.AmountDecimal > 0)
            {
                // The fee is multiplied by the number of check-in journeys, or by 1 when the
                // booking detail or its list is null. For example, 1234.5 for 2 journeys gives
                // 2469, which "#,##0.##" formats as "2,469"; fractions keep at most two digits,
                // with trailing zeros dropped.
                this.ConvenienceFeeCost = string.Format(CultureInfo.InvariantCulture, "{0:#,##0.##}", GoShoppingCartViewModel.ConvenienceFeeDetails.AmountDecimal
                    * (BookingManager.Instance.BookingDetail?.CheckInJourneys?.Count ?? 1));
            }
            // The returned Task is not awaited, so FareRules stays unset until the request
            // completes; failures are caught inside GetFareSummary.
            GetFareSummary();
        }

        #region Public Method


        public override void BuildIt()
        {
        }

        public async Task GetFareSummary()
        {
            try
            {
                // Each flight fare becomes a request entry that carries only its sell key, with
                // empty content.
                var fareKeyList = FlightFares.Select(x => new FareDetail
                {
                    FareSellKey = x.Value.Fare.SellKey,
                    Content = string.Empty
                }).ToList();

                var response = await _goResourceService.GetFareRuleDetails(new FareKeyDetails { FareKeys = fareKeyList });
                // A null or empty response leaves any earlier FareRules unchanged.
                if (response != null && response.ResponseObject?.Count > 0)
                    FareRules = response.ResponseObject.Select(x => x.Content).ToList();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
        /// <summary>
        /// Confirms the command.
        /// </summary>
        public void ConfirmCommand()
        {
            
            try
            {
                string origin = BookingManager.Instance?.Booking?.SelectedOriginStation?.IATACode;
                string destination = BookingManager.Instance?.Booking?.SelectedDestinationStation?.IATACode;
                // The null-conditional chain yields null when Booking is missing, and .Date
                // removes the time of day.
                DateTime? departureDate = BookingManager.Instance?.Booking?.DepartureDate.Date;
                DateTime? returnDate = BookingManager.Instance?.Booking?.ReturnDate.Date;

                // PriceSummary is read without null checks; if it throws, the catch below logs the
                // exception and the passenger-page command is skipped.
                SendNetCoreAnalytics(origin,destination,departureDate, returnDate, BookingManager.Instance.PriceSummary.BalanceDue, BookingManager.Instance.PriceSummary.BookingCurrency);

                this.ProceedToPassengerPageCommand.Execute(null);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        
        #endregion
        public void SendNetCoreAnalytics(string from, string to, DateTime? departureDate, DateTime? retrunDate, decimal ticketvalue, string currency)
        {
            try
            {
                // The ticket value is formatted with two decimals, so 1234.5 becomes "1234.50" in
                // a culture that uses a dot separator.
                DependencyService.Get<INetCoreAnalytics>().ReviewAndConfirm(from, to, departureDate, retrunDate, ticketvalue.ToString("0.00"), currency);
            }
            catch (Exception ex)
            {
                // Analytics failures are only logged, so ConfirmCommand still goes on to the
                // passenger page.
                GoAppCenter.Instance.SendException(ex);
            }
        }

    }
}
