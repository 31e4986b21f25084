/*
 * Declares the contract for the seat map screen, combining the base view model, property-change
 * notification and lifecycle interfaces. Journey, segment and passenger indexes plus
 * SelectedPaxKey track which assignment is in progress. HasAnotherSegment, IsSingleJourneyMode and
 * DetermineNextButtonText describe how much of the flow remains. Build steps cover the fees bar,
 * passenger selector and seat map. General and seat navigation each have their own subscribe and
 * unsubscribe pair.
 */
using System.ComponentModel;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Utilities;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface ISeatMapViewModel : IBaseViewModel, INotifyPropertyChanged, IViewModelLifeCycle
    {
        string Aircraft { get; set; }
        string ContinueButtonText { get; set; }
        int JourneyIndex { get; set; }
        string JourneyKey { get; }
        ICommand ProcessSeatSelectionsCommand { get; set; }
        /// <summary>
        /// Typed as Command&lt;object&gt;, so the seat chosen arrives as an untyped parameter.
        /// </summary>
        Command<object> SeatSelectionCommand { get; set; }
        int SegmentIndex { get; set; }
        int SelectedPaxIndex { get; set; }
        string SelectedPaxKey { get; set; }
        ISeatMapPage SeatMapPage { get; set; }

        string DetermineNextButtonText();
        bool HasAnotherSegment();
        bool IsSingleJourneyMode();
        void ProcessSeatSelections();
        void Subscribe();
        void LoadSeatFeesBar();
        void CreatePaxSelector();
        void AddMetric();
        void ConstructSeatMap();
        void SubscribeToNavigationEvents();
        void SubscribeToSeatNavigationEvents();
        void UnSubscribeFromSeatNavigationEvents();
        void UnSubscribeFromNavigationEvents();
        void SeatMapPageAppearing();
    }
}
