/*
 * Presents a booking's itinerary. Init copies the current booking from BookingManager.Instance
 * into observable properties. BuildItineraryJourneyComponents then turns each price-summary
 * journey into an itinerary journey component on the page. HomeClicked leaves the modal page and
 * returns home. Init must run before building, because building reads PriceSummary and Passengers,
 * and View must be assigned before building or navigating.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class ItineraryViewModel : BaseViewModel, IItineraryViewModel
    {
        public virtual object Journey { get; set; }
        private string bookingStatus;
        private DateTime bookingDate;
        private string paymentStatus;
        private MobileServices.Models.Passengers passengers;
        private MobileViewModels.Models.PriceSummary priceSummary;
        private string recordLocator;




        public virtual MobileServices.Models.Passengers Passengers
        {
            get => passengers;
            set => this.SetObservableProperty(ref passengers, value);
        }

        public virtual MobileViewModels.Models.PriceSummary PriceSummary
        {
            get => priceSummary;
            set => this.SetObservableProperty(ref priceSummary, value);
        }
        public virtual string RecordLocator
        {
            get => recordLocator;
            set => this.SetObservableProperty(ref recordLocator, value);
        }
        public virtual string BookingStatus
        {
            get => bookingStatus;
            set => this.SetObservableProperty(ref bookingStatus, value);
        }

        public virtual DateTime BookingDate
        {
            get => bookingDate;
            set => this.SetObservableProperty(ref bookingDate, value);
        }

        public virtual string PaymentStatus
        {
            get => paymentStatus;
            set => this.SetObservableProperty(ref paymentStatus, value);
        }

        public virtual IItineraryPage View { get; set; }

        public ItineraryViewModel() : base(false, false)
        {
            Title = AppResources.BtnItinerary;
        }
        /// <summary>
        /// Labels only the first two journeys: index 0 gets "Outbound" and index 1 gets "Return".
        /// With three journeys, the third component is added with no label before it.
        /// </summary>
        public virtual void BuildItineraryJourneyComponents()
        {

            for (int i = 0; i < PriceSummary.Journeys.Count; i++)
            {
                if (i == 0)
                {
                    View.ItineraryJourneyStack.Children.Add(new Label() { Text = "Outbound" });
                }
                else if (i == 1)
                {
                    View.ItineraryJourneyStack.Children.Add(new Label() { Text = "Return" });
                }

                var journey = PriceSummary.Journeys[i];
                // Each journey gets its own component view model, all sharing the same Passengers
                // instance.
                var itineraryJourneyComponentViewModel = new ItineraryJourneyComponentViewModel() { Journey = journey, Passengers = Passengers };

                // For check-in journeys the segments come from the wrapped Journey. Because the
                // component view model holds the same object as PriceSummary.Journeys[i], this
                // assignment also changes that journey's Segments inside PriceSummary.
                if ((object)journey is MobileViewModels.Models.CheckInJourney)
                {
                    itineraryJourneyComponentViewModel.Journey.Segments = ((object)journey as MobileViewModels.Models.CheckInJourney).Journey.Segments;
                }
                IItineraryJourneyComponent itineraryJourneyComponent = DependencyService.Get<IItineraryJourneyComponent>(DependencyFetchTarget.NewInstance);
                // Init must come before BuildIt so the component has its view model when it
                // builds; the finished component is then added to the page stack.
                itineraryJourneyComponent.Init(itineraryJourneyComponentViewModel);
                itineraryJourneyComponent.BuildIt();
                View.ItineraryJourneyStack.Children.Add((Xamarin.Forms.View)itineraryJourneyComponent);
            }
        }
        public virtual async Task HomeClicked()
        {
            // Both branches navigate home and pop the modal page. Only the Manage and CheckIn
            // flows also clear BookingManager, after the pop, so booking state survives for other
            // flows.
            if (BookingManager.Instance.Flow == BookingManager.Flows.Manage || BookingManager.Instance.Flow == BookingManager.Flows.CheckIn)
            {
                Commands.NavigateHomeCommand.Execute(null);
                await View.Navigation.PopModalAsync();
                BookingManager.Instance.Clear();
            }
            else
            {
                Commands.NavigateHomeCommand.Execute(null);
                await View.Navigation.PopModalAsync();
            }
        }
        public override void Init()
        {
            RecordLocator = BookingManager.Instance.BookingDetail.RecordLocator;
            BookingStatus = BookingManager.Instance.BookingDetail.Status;
            BookingDate = BookingManager.Instance.BookingDetail.BookingDate;

            // Picks the most recent payment by CreatedDate. If Payments or its items are null, or
            // the list is empty, the result is null and the booking's own payment status is used
            // instead.
            var paymentDetails = BookingManager.Instance.Payments?.items?.OrderBy(payment => payment?.CreatedDate).LastOrDefault();

            if (paymentDetails != null)
            {
                // This assigns the backing field rather than the property, so no change
                // notification is raised for PaymentStatus here.
                paymentStatus = paymentDetails.Status.ToString();
            }
            else
            {
                paymentStatus = BookingManager.Instance.BookingDetail.PaymentStatus.ToString();
            }
            PriceSummary = BookingManager.Instance.PriceSummary;

            // If PassengersModel is null, Passengers becomes null, and each journey component then
            // builds nothing.
            Passengers = BookingManager.Instance.PassengersModel?.ToPassengers();
        }
    }
}
