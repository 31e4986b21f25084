/*
 * Chooses which view model class backs the seat map, shopping cart, payment, hub and bags pages by
 * reading BookingManager.Instance.Flow on every call. Each method tests the flow against
 * NewBooking, Manage and CheckIn in that order and builds the matching class, passing journey and
 * segment indexes through unchanged. Any other flow value yields null, so callers must handle a
 * null result. Only the new-booking payment view model goes through DependencyService first.
 */
using System;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.Manage;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Factories;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.Factories
{
    /// <summary>
    /// This class is used to create and return instances of ViewModels for Pages in "run of the mill" view instances. <see cref="PageCreationManager"/>
    /// </summary>
    public class ViewModelFactory : IViewModelFactory
    {
        /// <summary>
        /// Creates the seat map page view model.
        /// </summary>
        /// <param name="journeyIndex">Index of the journey.</param>
        /// <param name="segmentIndex">Index of the segment.</param>
        /// <returns>ISeatMapViewModel.</returns>
        public virtual ISeatMapViewModel CreateSeatMapPageViewModel(int journeyIndex, int segmentIndex)
        {
            // Example: with Flow set to Manage, CreateSeatMapPageViewModel(0, 1) fails the first
            // test, passes the second and returns new ManageSeatMapViewModel(0, 1).
            if (BookingManager.Instance.Flow is BookingManager.Flows.NewBooking)
            {
                return new SeatMapViewModel(journeyIndex, segmentIndex);
            }
            if (BookingManager.Instance.Flow is BookingManager.Flows.Manage)
            {
                return new ManageSeatMapViewModel(journeyIndex, segmentIndex);
            }
            if (BookingManager.Instance.Flow is BookingManager.Flows.CheckIn)
            {
                return new CheckInSeatMapViewModel(journeyIndex, segmentIndex);
            }

            // Reached when the flow is none of the three tested values; the caller gets null
            // rather than an exception.
            return null;
        }

        /// <summary>
        /// Creates the shopping cart page view model.
        /// </summary>
        /// <returns>IShoppingCartViewModel.</returns>
        public IShoppingCartViewModel CreateShoppingCartPageViewModel()
        {
            // Makes the same three-way choice as the seat map method, using parameterless
            // constructors for each flow.
            if (BookingManager.Instance.Flow is BookingManager.Flows.NewBooking)
            {
                return new ShoppingCartViewModel();
            }
            if (BookingManager.Instance.Flow is BookingManager.Flows.Manage)
            {
                return new ManageShoppingCartViewModel();
            }
            if (BookingManager.Instance.Flow is BookingManager.Flows.CheckIn)
            {
                return new CheckInShoppingCartViewModel();
            }

            return null;
        }

        /// <summary>
        /// Creates the payment page view model.
        /// </summary>
        /// <returns>IPaymentViewModel.</returns>
        public virtual IPaymentViewModel CreatePaymentPageViewModel()
        {
            if (BookingManager.Instance.Flow is BookingManager.Flows.NewBooking)
            {
                // A registered IPaymentViewModel implementation takes precedence over the built-in
                // class, and NewInstance makes each call return a separate object.
                var paymentViewModel = DependencyService.Get<IPaymentViewModel>(DependencyFetchTarget.NewInstance);

                // With nothing registered, Get yields null, so the built-in PaymentViewModel is
                // created instead.
                return paymentViewModel?? new PaymentViewModel(); ;
            }
            if (BookingManager.Instance.Flow is BookingManager.Flows.Manage)
            {
                return new ManagePaymentViewModel();
            }
            if (BookingManager.Instance.Flow is BookingManager.Flows.CheckIn)
            {
                return new CheckInPaymentViewModel();
            }

            return null;
        }

        /// <summary>
        /// This is used to create the root hub view model.
        /// </summary>
        public virtual IHubViewModel CreateHubViewModel()
        {
            // The hub view model follows the same flow order, and Manage and CheckIn each get
            // their own hub class.
            if (BookingManager.Instance.Flow is BookingManager.Flows.NewBooking)
            {
                return new HubViewModel();
            }
            if (BookingManager.Instance.Flow is BookingManager.Flows.Manage)
            {
                return new ManageHubViewModel();
            }
            if (BookingManager.Instance.Flow is BookingManager.Flows.CheckIn)
            {
                return new CheckInHubViewModel();
            }

            return null;
        }

        /// <summary>
        /// Builds the bags view model for one journey; journeyIndex goes to whichever flow-specific
        /// class is chosen, with no range check here.
        /// </summary>
        public virtual IBagsViewModel CreateBagViewModel(int journeyIndex)
        {
            if (BookingManager.Instance.Flow is BookingManager.Flows.NewBooking)
            {
                return new BagsViewModel(journeyIndex);
            }
            if (BookingManager.Instance.Flow is BookingManager.Flows.Manage)
            {
                return new ManageBagsViewModel(journeyIndex);
            }
            if (BookingManager.Instance.Flow is BookingManager.Flows.CheckIn)
            {
                return new CheckInBagsViewModel(journeyIndex);
            }

            // As with the other creators, a flow that matches none of the three returns null.
            return null;
        }
    }
}
