/*
 * Init must run before BuildIt: it stores the view model and makes it the binding context, and
 * BuildIt then passes this view to that view model, whose work lands in the stack that is the
 * component's whole content.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// One journey of the itinerary; its view model fills SegmentSummaryStack when BuildIt runs.
    /// </summary>
    public class ItineraryJourneyComponent : ContentView, IItineraryJourneyComponent
    {
        IItineraryJourneyComponentViewModel _vm;

        public StackLayout SegmentSummaryStack { get; } = new StackLayout();

        public ItineraryJourneyComponent()
        {
            Content = SegmentSummaryStack;
        }

        public void Init(IItineraryJourneyComponentViewModel componentVm)
        {
            _vm = componentVm;
            BindingContext = componentVm;
        }

        public void BuildIt()
        {
            // With no Init yet, _vm is null and this call is skipped.
            _vm?.BuildIt(this);
        }
    }
}
