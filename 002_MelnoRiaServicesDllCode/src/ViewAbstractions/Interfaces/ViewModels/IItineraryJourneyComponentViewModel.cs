/*
 * Contract for a view model that builds an itinerary journey component the caller passes in.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using Views;
    
    public interface IItineraryJourneyComponentViewModel
    {
        void BuildIt(IItineraryJourneyComponent itineraryJourneyComponent);
    }
}
