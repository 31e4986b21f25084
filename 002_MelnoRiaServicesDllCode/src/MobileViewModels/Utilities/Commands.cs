/*
 * Exposes app-wide commands as static properties so XAML can bind to them directly. Most of them
 * send a named "NavigateTo_…" message on the MASTERDETAIL topic on the main thread, and whatever
 * subscribes to that topic does the actual page change. The rest hand a string parameter to the
 * platform: the browser, the maps site, the mail composer or the phone dialer. Because the
 * properties are settable, any command can be replaced at runtime, and later bindings then pick up
 * the replacement.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.Manage;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using System;
using System.Text.RegularExpressions;
using MessagingCenterWrapper = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.MessagingCenterWrapper;
using ConstantTopics = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants.Topics;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Prism.Navigation;
using Xamarin.Essentials;
using System.Linq;

namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities
{
    /// <summary>
    /// Static class containing both command and command functionality for application wide usage
    /// </summary>
    /// <example>
    /// <code>
    /// <![CDATA[ <Button Text="Port Authority" Command="{Binding OpenMapByAddressCommand, Source={x:Static ae:Commands.Singleton}}" CommandParameter="Port Authority, New York" /> ]]>
    /// </code>
    /// </example>
	public static class Commands
	{
        /// <value>
        /// Navigates the to home command.
        /// </value>
		public static Command NavigateHomeCommand { get; set; } = new Command(() =>
		{
            // The booking manager is cleared before the home message is sent, so the home page is
            // reached only after the booking state has been reset.
            BookingManager.Instance.Clear();
            MessagingCenterWrapper.SendOnMainThread(new Message("NavigateTo_Home"), ConstantTopics.MASTERDETAIL);
		});

        /// <value>
        /// Navigates to the manage booking page.
        /// </value>
        public static Command NavigateManageBookingCommand { get; set; } = new Command(() => {
            MessagingCenterWrapper.SendOnMainThread(new Message("NavigateTo_ManageBooking"), ConstantTopics.MASTERDETAIL);
        });

        /// <value>
        /// Navigates the flight search.
        /// </value>
        public static Command NavigateFlightSearch { get; set; } = new Command((object x) =>
        {
            // Only a RecentSearch parameter pre-fills a new booking, with PerformImmediateSearch
            // set so the search runs on arrival. A null or any other parameter navigates to the
            // search view and leaves the current booking untouched.
            if (x != null && x is RecentSearch) {
                var recentSearch = x as RecentSearch;
                BookingManager.Instance.Booking = new Models.Booking.Booking
                {
                    SelectedOriginStation = new Station { IATACode = recentSearch.Origin },
                    SelectedDestinationStation = new Station { IATACode = recentSearch.Destination },
                    SearchDepartureDate = recentSearch.DepartureDate,
                    SearchReturnDate = recentSearch.ArrivalDate,
                    IsRoundTrip = recentSearch.IsRoundTrip,
                    PerformImmediateSearch = true,
                };
            }
            MessagingCenterWrapper.SendOnMainThread(new Message("NavigateTo_SearchView"), ConstantTopics.MASTERDETAIL);
        });

        /// <value>
        /// Navigates to boarding passes page.
        /// </value>
        public static Command NavigateBoardingPasses { get; set; } = new Command(() =>
        {
            MessagingCenterWrapper.SendOnMainThread(new Message("NavigateTo_BoardingPass"), ConstantTopics.MASTERDETAIL);
        });

        /// <value>
        /// Navigates to my bookings page.
        /// </value>
        public static Command NavigateMyBookingsCommand { get; set; } = new Command(() =>
        {
            MessagingCenterWrapper.SendOnMainThread(new Message("NavigateTo_MyBookings"), ConstantTopics.MASTERDETAIL);
        });

        /// <value>
        /// Navigates to Check In Page
        /// </value>
        public static Command NavigateCheckInCommand { get; set; } = new Command(() => {
            MessagingCenterWrapper.SendOnMainThread(new Message("NavigateTo_CheckIn"), ConstantTopics.MASTERDETAIL);
        });

        public static Command NavigateFlightStatusCommand { get; set; } = new Command(() => {
            MessagingCenterWrapper.SendOnMainThread(new Message("NavigateTo_FlightStatus"), ConstantTopics.MASTERDETAIL);
        });

        /// <value>
        /// Opens the map from a passed in address.
        /// </value>
		public static Command OpenMapByAddressCommand { get; set; } = new Command((object address) =>
		{
            if (address != null && address is string) {
                // On iOS the address goes into an Apple Maps query URL, and on every other
                // platform into a Google Maps one, with the address text placed unchanged after
                // "q=". The task from OpenAsync is not awaited, so the command returns before the
                // browser opens.
                Browser.OpenAsync(Device.RuntimePlatform == Device.iOS ? new Uri($"http://maps.apple.com/maps?q={address}") : new Uri($"http://maps.google.com/maps?q={address}"), BrowserLaunchMode.External);
            }
		});

        /// <value>
        /// Composes mail command.
        /// </value>
        public static Command ComposeMailCommand { get; set; } = new Command((object mailToString) =>
        {
            // The string test also rejects null, so a missing parameter does nothing.
            if (mailToString is string)
            {
                // The mail service may not be registered on a platform, and the null-conditional
                // call below then skips composing.
                var emailMessenger = DependencyService.Get<ISendMailService>();
                if(Device.RuntimePlatform == Device.iOS)
                {
                    // The regex keeps only the first address-like substring, so a "mailto:"-style
                    // string yields just the address part. If nothing matches, Value is an empty
                    // string and the composer opens with no usable recipient. Subject
                    // "Information" and body "Hello," are fixed.
                    var mailTo = Regex.Match(mailToString as string, "[\\w\\d-.]+\\@[\\w\\d-]+((\\.(\\w){2,4})+)").Value;
                    emailMessenger?.ComposeMail(new string[] { mailTo }, "Information", "Hello,");
                }
                else
                {
                    // Non-iOS platforms open the whole string as a URL, so it must be a valid
                    // absolute URI such as a mailto one. OpenURLCommand is read when this runs,
                    // not when it is initialized, so its later declaration causes no null here.
                    OpenURLCommand.Execute(mailToString);
                }
               
            }
        });

        /// <value>
        /// Opens a url.
        /// </value>
        public static Command OpenURLCommand { get; set; } = new Command((object url) =>
        {
            if (url != null)
            {
                if (url is string)
                {
                    // A string that is not an absolute URI makes the Uri constructor throw inside
                    // the command, since nothing here catches it.
                    Browser.OpenAsync(new Uri(url as string), BrowserLaunchMode.External);
                }
            }
        });

        /// <value>
        /// Calls a phone number
        /// </value>
        public static Command CallPhoneNumberCommand { get; set; } = new Command((object number) =>
        {
            if (number != null) {
                // Any exception from the dialer, for example on a device that cannot place calls,
                // is swallowed, so the command silently does nothing.
                try {
                    if (number is string) {
                        PhoneDialer.Open(number as string);
                    }
                } catch {

                }
            }
        });
	}
}
