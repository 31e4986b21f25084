/*
 * Declares the contract for one itinerary journey: Init takes its view model, BuildIt builds it,
 * and SegmentSummaryStack exposes the segment summaries.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IItineraryJourneyComponent
    {
        StackLayout SegmentSummaryStack { get; }

        void BuildIt();
        void Init(Interfaces.ViewModels.IItineraryJourneyComponentViewModel componentVm);
    }
}
