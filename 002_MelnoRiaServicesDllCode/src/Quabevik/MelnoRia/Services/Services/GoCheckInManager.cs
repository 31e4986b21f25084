/*
 * Works out whether check-in for a journey is not yet open, open or closed, using the first
 * segment's departure and the stored booking check-in offsets. International journeys open at a
 * fixed 48 hours and close an hour earlier than configured. GoInstance lazily creates one shared
 * instance.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models.Settings;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using Quabevik.MelnoRia.Services.Helpers;
using System;
using System.Linq;

namespace Quabevik.MelnoRia.Services.Services
{
    public class GoCheckInManager : CheckInManager
    {
        private static GoCheckInManager _goinstance;

        public static GoCheckInManager GoInstance => _goinstance ?? (_goinstance = new GoCheckInManager());

        public override CoreCheckInStatus DetermineCoreCheckInStatus(CheckInJourney checkInJourney)
        {
            var bookingCheckSetttings = DatabaseManager.Instance.GetBookingCheckInSettings();

            // Missing segments or missing settings default to Open instead of blocking check-in.
            if (checkInJourney?.Journey?.Segments?.Items == null || bookingCheckSetttings == null)
            {
                return CoreCheckInStatus.Open;
            }

            var firstSegment = checkInJourney.Journey.Segments.Items.FirstOrDefault();
            if (firstSegment == null)
            {
                return CoreCheckInStatus.Open;
            }

            // Unset offsets become zero, which puts opening or closing at the departure time
            // itself.
            var checkinOpenTimeOffset = bookingCheckSetttings.CheckedInOpenOffset.GetValueOrDefault();
            var checkinCloseTimeOffset = bookingCheckSetttings.CheckedInCloseOffset.GetValueOrDefault();

            var isIntl = GoHelper.CheckIsInternational(checkInJourney.Origin, checkInJourney.Destination);

            if (isIntl)
            {
                // Example: an international departure at 12:00 with a 1-hour configured close
                // offset opens at 12:00 two days before and closes at 10:00 on the day.
                checkinOpenTimeOffset = new TimeSpan(48, 0, 0);
                // Falls back to a zero close offset when CheckedInCloseOffset is unset, like the
                // domestic GetValueOrDefault path.
                checkinCloseTimeOffset = bookingCheckSetttings.CheckedInCloseOffset.GetValueOrDefault().Add(new TimeSpan(1, 0, 0));
            }


            var checkInFaitTime = firstSegment.DepartureTime.Subtract(checkinOpenTimeOffset);
            var checkInCloseTime = firstSegment.DepartureTime.Subtract(checkinCloseTimeOffset);
            // Server time is used only when server info exists and holds a non-default value;
            // otherwise the device UTC clock is used.
            var serverTime = BookingManager.Instance.ServerInfo?.ServerTimeUtc != null &&
                             BookingManager.Instance.ServerInfo.ServerTimeUtc != default(DateTime)
                ? BookingManager.Instance.ServerInfo.ServerTimeUtc
                : DateTime.UtcNow;

            // Both limits are local times at the origin station and are converted to UTC before
            // comparing; a time exactly at either limit counts as Open.
            if (serverTime < TimeZoneHelper.ConvertToUtcByStationCode(checkInFaitTime, firstSegment.Origin))
            {
                return CoreCheckInStatus.NotYetOpen;
            }

            return serverTime > TimeZoneHelper.ConvertToUtcByStationCode(checkInCloseTime, firstSegment.Origin)
                ? CoreCheckInStatus.Closed
                : CoreCheckInStatus.Open;
        }
    }
}
