/*
 * Contract for an itinerary page: booking date, booking and payment status, record locator, an
 * Init step, building of journey components and an async home action.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System;
    using System.Threading.Tasks;
    using Views;
    
    public interface IItineraryViewModel
    {
        DateTime BookingDate { get; set; }

        string BookingStatus { get; set; }
        string PaymentStatus { get; set; }

        string RecordLocator { get; set; }

        IItineraryPage View { get; set; }

        void Init();
        void BuildItineraryJourneyComponents();
        /// <summary>
        /// Returns a Task, so callers should await it.
        /// </summary>
        Task HomeClicked();
    }
}
