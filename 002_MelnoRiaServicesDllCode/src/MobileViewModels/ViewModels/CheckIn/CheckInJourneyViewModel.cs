/*
 * Builds the status banner for one journey on the check-in screen. Whenever the CheckInJourney
 * property changes, it asks CheckInManager for the journey's core check-in status and sets
 * CanCheckIn from it. It then picks the banner text and icon font from the status. For a journey
 * that has not opened yet, the banner shows a countdown measured against the server clock, or the
 * device's UTC clock when no server time is known.
 */
using Xamarin.Forms;

using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn {
    public class CheckInJourneyViewModel : JourneyViewModel, ICheckInJourneyViewModel {
        private string _checkInStatus;
        public virtual string CheckInStatus
        {
            get { return _checkInStatus; }
            set { SetObservableProperty(ref _checkInStatus, value); }
        }

        private string _checkInStatusIcon;
        public virtual string CheckInStatusIcon
        {
            get { return _checkInStatusIcon; }
            set { SetObservableProperty(ref _checkInStatusIcon, value); }
        }

        public CheckInJourneyViewModel() {
            // The handler runs on every property change but acts only on "CheckInJourney". The
            // status is worked out before the banner is updated because updateCheckInStatusBanner
            // reads CoreCheckInStatus.
            PropertyChanged += (sender, e) => {
                if (e.PropertyName == "CheckInJourney") {
                    CheckInJourney.CoreCheckInStatus = CheckInManager.Instance.DetermineCoreCheckInStatus(CheckInJourney);
                    // CanCheckIn is true only for Open, so NotYetOpen and Closed both leave it
                    // false.
                    CheckInJourney.CanCheckIn = CheckInJourney.CoreCheckInStatus == CoreCheckInStatus.Open;

                    updateCheckInStatusBanner();
                }
            };
        }

        private void updateCheckInStatusBanner() {
            // This check comes first, so a journey whose passengers are all checked in shows the
            // check icon and CheckedIn text even when check-in has since closed.
            if (CheckInJourney.AllPassengersCheckedIn) {
                CheckInStatus = AppResources.CheckedIn;
                CheckInStatusIcon = (string)Application.Current.Resources["CheckIconFont"];
            }
            else if (CheckInJourney.CoreCheckInStatus == CoreCheckInStatus.NotYetOpen) {
                CheckInStatus = calculateTimeLeft();
                CheckInStatusIcon = (string)Application.Current.Resources["ClockIconFont"];
            }
            else if (CheckInJourney.CoreCheckInStatus == CoreCheckInStatus.Closed) {
                CheckInStatus = AppResources.Closed;
                CheckInStatusIcon = (string)Application.Current.Resources["MinusIconFont"];
            }
            else {
                CheckInStatus = AppResources.Available;
                CheckInStatusIcon = (string)Application.Current.Resources["CheckIconFont"];
            }
        }

        private string calculateTimeLeft() {
            // Without an opening date there is nothing to count down to, so a loading text is
            // shown instead.
            if (CheckInJourney?.CheckInOpenUtcDate == null) {
                return AppResources.StillLoadingText;
            }

            // A missing ServerInfo and a default DateTime are both treated as "no server time",
            // and the device's UtcNow is used in their place.
            var serverTimeUtc = BookingManager.Instance.ServerInfo == null || BookingManager.Instance.ServerInfo.ServerTimeUtc == default(System.DateTime)
                                ? System.DateTime.UtcNow
                                : BookingManager.Instance.ServerInfo.ServerTimeUtc;
            var openUtcDate = CheckInJourney.CheckInOpenUtcDate.Value;
            var span = openUtcDate.Subtract(serverTimeUtc);

            // Days is above zero only when at least 24 hours remain. For example, 2 days 5 hours
            // gives Hours 5, which is below 12, so TotalDays ≈ 2.21 rounds to 2. For 2 days 14
            // hours, Hours ≥ 12 takes Days, which is also 2.
            if (span.Days > 0) {
                var daysLeft = span.Hours >= 12 ? span.Days : System.Math.Round(span.TotalDays);
                return $"{AppResources.CheckInOpensIn} {daysLeft} {AppResources.Days}";
            }
            if (span.Hours > 0) {
                // Hours is the whole-hour part of the span, so 3 h 40 m shows 3.
                return $"{AppResources.CheckInOpensIn} {System.Math.Round((decimal)span.Hours)} {AppResources.Hours}";
            }
            // Only the minutes part of the span is shown here, which covers anything under one
            // hour.
            return $"{AppResources.CheckInOpensIn} {System.Math.Round((decimal)span.Minutes)} {AppResources.Minutes}";
        }
    }
}
