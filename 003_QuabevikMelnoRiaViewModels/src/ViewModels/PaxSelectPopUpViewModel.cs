/*
 * Holds adult, child and infant counts for a passenger picker, seeded from the current booking in
 * BookingManager. After each count change, CalculatePassengerLimits has to run, either directly or
 * through CalculatePaxLimitsCommand, to rebuild the min and max bounds, the enabled flags and the
 * summary text. It works from the current counts and the limit entries in ResourcesManager.
 * DoneButtonClicked recomputes once more, publishes the three counts and the summary through
 * MessagingCenter, then closes the popup.
 */
using System;
using System.Linq;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// Passenger count popup of the flight search. It starts from the counts of the booking being
    /// searched, keeps them within the passenger limits, and on Done sends them back to the search.
    /// </summary>
    public class PaxSelectPopUpViewModel : BaseViewModel, IPaxSelectPopUpPageViewModel
    {
        private int _adultCount;
        private int _childCount;
        private int _infantCount;
        private int _minAdultCount;
        private int _maxAdultCount;
        private int _minChildCount;
        private int _maxChildCount;
        private int _minInfantCount;
        private int _maxInfantCount;
        private bool _isAdultEnabled = true;
        private bool _isChildEnabled = true;
        private bool _isInfantEnabled = true;
        private string _paxSelectedText;

        public PaxSelectPopUpViewModel() : base(false, false)
        {
            // The command wraps the same method the constructor calls, so the view can ask for a
            // recompute after it changes a count.
            CalculatePaxLimitsCommand = new Command(CalculatePassengerLimits);

            var booking = BookingManager.Instance.Booking;
            // Without a booking the picker starts at one adult, no children and no infants. The
            // limits are then computed from these seeded counts before any binding exists.
            _adultCount = booking?.AdultCount ?? 1;
            _childCount = booking?.ChildCount ?? 0;
            _infantCount = booking?.InfantCount ?? 0;
            CalculatePassengerLimits();
        }

        public IPaxSelectPopUpPage View { get; set; }

        public ICommand CalculatePaxLimitsCommand { get; set; }

        public string adultString { get; set; } = string.Empty;
        public string childString { get; set; } = string.Empty;
        public string infantString { get; set; } = string.Empty;

        public int AdultCount
        {
            get => _adultCount;
            set => SetObservableProperty(ref _adultCount, value);
        }

        public int ChildCount
        {
            get => _childCount;
            set => SetObservableProperty(ref _childCount, value);
        }

        public int InfantCount
        {
            get => _infantCount;
            set => SetObservableProperty(ref _infantCount, value);
        }

        /// <summary>
        /// These aliases read and write the same backing counts as AdultCount, ChildCount and
        /// InfantCount, so either name changes the same value.
        /// </summary>
        public int AdultSelCount
        {
            get => AdultCount;
            set => AdultCount = value;
        }

        public int ChildSelCount
        {
            get => ChildCount;
            set => ChildCount = value;
        }

        public int InfantSelCount
        {
            get => InfantCount;
            set => InfantCount = value;
        }

        public int MinAdultCount
        {
            get => _minAdultCount;
            set => SetObservableProperty(ref _minAdultCount, value);
        }

        public int MaxAdultCount
        {
            get => _maxAdultCount;
            set => SetObservableProperty(ref _maxAdultCount, value);
        }

        public int MinChildCount
        {
            get => _minChildCount;
            set => SetObservableProperty(ref _minChildCount, value);
        }

        public int MaxChildCount
        {
            get => _maxChildCount;
            set => SetObservableProperty(ref _maxChildCount, value);
        }

        public int MinInfantCount
        {
            get => _minInfantCount;
            set => SetObservableProperty(ref _minInfantCount, value);
        }

        public int MaxInfantCount
        {
            get => _maxInfantCount;
            set => SetObservableProperty(ref _maxInfantCount, value);
        }

        public bool IsAdultEnabled
        {
            get => _isAdultEnabled;
            set => SetObservableProperty(ref _isAdultEnabled, value);
        }

        public bool IsChildEnabled
        {
            get => _isChildEnabled;
            set => SetObservableProperty(ref _isChildEnabled, value);
        }

        public bool IsInfantEnabled
        {
            get => _isInfantEnabled;
            set => SetObservableProperty(ref _isInfantEnabled, value);
        }

        public string PaxSelectedText
        {
            get => _paxSelectedText;
            set => SetObservableProperty(ref _paxSelectedText, value);
        }

        /// <summary>
        /// The same limits as the search page: children share the passenger maximum with adults,
        /// and infants are capped per adult.
        /// </summary>
        public void CalculatePassengerLimits()
        {
            // Each limit is looked up by key. A missing list, a missing key or an unparsable value
            // makes TryParse return false, so the fallback applies. With no limits at all the
            // bounds use 9 passengers, 1 infant per adult, 4 children and 4 infants, and adults
            // must accompany children.
            var passengerLimits = ResourcesManager.Instance.PassengerLimits;

            bool adultMustAccompanyChild;
            if (!bool.TryParse(passengerLimits?.FirstOrDefault(s => s.Key == "adultMustAccompanyChild")?.Value, out adultMustAccompanyChild))
                adultMustAccompanyChild = true;
            int paxMaxCount;
            if (!int.TryParse(passengerLimits?.FirstOrDefault(s => s.Key == "passengerMaxCount")?.Value, out paxMaxCount))
                paxMaxCount = 9;
            int infantPerAdultMaxCount;
            if (!int.TryParse(passengerLimits?.FirstOrDefault(s => s.Key == "infantPerAdultMaxCount")?.Value, out infantPerAdultMaxCount))
                infantPerAdultMaxCount = 1;
            int chdMaxCount;
            if (!int.TryParse(passengerLimits?.FirstOrDefault(s => s.Key == "CHDMaxCount")?.Value, out chdMaxCount))
                chdMaxCount = 4;
            int inftMaxCount;
            if (!int.TryParse(passengerLimits?.FirstOrDefault(s => s.Key == "INFTMaxCount")?.Value, out inftMaxCount))
                inftMaxCount = 4;

            // When infants equal adults, the adult minimum is pinned to that count: 2 adults with
            // 2 infants cannot go below 2. Otherwise it is 1 or 0 depending on
            // adultMustAccompanyChild, so 3 adults with 2 infants gives a minimum of 1.
            MinAdultCount = InfantCount == AdultCount ? InfantCount : (adultMustAccompanyChild ? 1 : 0);
            // Adults and children share paxMaxCount. With the default 9 and 3 children, adults may
            // reach 6. With 7 adults, children may reach min(4, 2) = 2.
            MaxAdultCount = paxMaxCount - ChildCount;
            MinChildCount = 0;
            MaxChildCount = Math.Min(chdMaxCount, paxMaxCount - AdultCount);
            MinInfantCount = 0;
            // Infants are bounded per adult and overall: 2 adults at 1 infant each gives min(2, 4)
            // = 2.
            MaxInfantCount = Math.Min(AdultCount * infantPerAdultMaxCount, inftMaxCount);

            // IsAdultEnabled is not changed here, so the adult control keeps its initial enabled
            // state.
            IsChildEnabled = MaxChildCount > 0;
            IsInfantEnabled = MaxInfantCount > 0;

            // Each part ends with a space and a zero count gives an empty part. So 2 adults and 1
            // child read "2 Adults 1 Child " with a trailing space.
            adultString = AdultCount == 1 ? "1 Adult " : AdultCount > 1 ? AdultCount + " Adults " : string.Empty;
            childString = ChildCount == 1 ? "1 Child " : ChildCount > 1 ? ChildCount + " Children " : string.Empty;
            infantString = InfantCount == 1 ? "1 Infant " : InfantCount > 1 ? InfantCount + " Infants " : string.Empty;
            PaxSelectedText = adultString + childString + infantString;
        }

        public async void DoneButtonClicked()
        {
            // Recomputing first makes PaxSelectedText match the counts being sent. The counts
            // themselves are sent as they stand, not clamped to the new bounds.
            CalculatePassengerLimits();
            // Four separate messages go out in this order, each carrying one value with this view
            // model as sender.
            MessagingCenter.Send(this, "AdultCountSend", AdultCount);
            MessagingCenter.Send(this, "ChildPaxCountSend", ChildCount);
            MessagingCenter.Send(this, "InfantPaxCountSend", InfantCount);
            MessagingCenter.Send(this, "PaxCountSend", PaxSelectedText);

            try
            {
                // The popup is popped from the navigation of the detail page of the app's
                // MasterDetailPage. If MainPage is not one, the cast throws and is reported like
                // any pop failure, and the popup stays open.
                await ((MasterDetailPage)Application.Current.MainPage).Detail.Navigation.PopPopupAsync();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
    }
}
