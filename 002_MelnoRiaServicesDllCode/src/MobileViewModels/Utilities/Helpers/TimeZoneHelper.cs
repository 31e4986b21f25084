/*
 * Converts between station-local and UTC times using only each time zone's StandardVariation in
 * minutes, looked up through ResourcesManager by time zone code. Stations are resolved from IATA
 * codes through DatabaseManager. "Today" comes from the server's UTC time when one is set,
 * otherwise from the device clock. Failed lookups mostly return default(DateTime), not an
 * exception.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers {
	public static class TimeZoneHelper {
		public static DateTime ConvertToUtc(DateTime dateTime, string timeZoneCode) {
			var timeZone = ResourcesManager.Instance.TimeZones.FirstOrDefault(arg => arg.TimeZoneCode == timeZoneCode);
			if (timeZone == null) {
				return new DateTime();
			}

			// The ticks are reinterpreted as UTC without shifting them; the offset is then
			// subtracted. For example, 10:00 with StandardVariation 120 gives 08:00 UTC.
			DateTime dateTimeUtc = new DateTime(dateTime.Ticks, DateTimeKind.Utc);
			DateTime convertedTime = dateTimeUtc.AddMinutes(-1 * timeZone.StandardVariation);

			return convertedTime;
		}

		public static DateTime ConvertToUtcByStationCode(DateTime? dateTime, string stationCode) {
			// A null dateTime yields MinValue, before the station code is checked.
			if (!dateTime.HasValue) {
				return new DateTime();
			}
			var date = dateTime.Value;
			if (string.IsNullOrEmpty(stationCode)) {
				return new DateTime();
			}

			var station = DatabaseManager.Instance?.GetStationByIATACode(stationCode) ?? new Station();
			if (station == new Station() || station == null) {
				return new DateTime();
			}

			return ConvertToUtc(date, station.TimeZoneCode);
		}
		/// <summary>
		/// A blank code gives default(DateTime). An unknown station returns the current device time
		/// unconverted. An unknown time zone adds 0 minutes.
		/// </summary>
		public static DateTime ConvertToStationLocalTime(DateTime date, string stationCode) {
			if (string.IsNullOrWhiteSpace(stationCode)) {
				return new DateTime();
			}

			var station = DatabaseManager.Instance?.GetStationByIATACode(stationCode);
			if (station == null) {
				return DateTime.Now;
			}

			var tz = ResourcesManager.Instance.TimeZones.FirstOrDefault(arg => arg.TimeZoneCode == station.TimeZoneCode);
			DateTime dateLocal = new DateTime(date.Ticks, DateTimeKind.Local);

			// This is the inverse of ConvertToUtc: 08:00 with StandardVariation 120 becomes 10:00,
			// marked Local.
			var convertedTime = dateLocal.AddMinutes(tz?.StandardVariation ?? 0);

			return convertedTime;
		}

		public static DateTime GetDateToday(string stationCode) {
			var date = GetDefaultDate();
			if (!string.IsNullOrEmpty(stationCode)) {
				// A Local device time is first turned into UTC, so the station offset is added to
				// a UTC base just like the server time.
				var tzDate = ConvertToStationLocalTime(date.Kind == DateTimeKind.Local ? date.ToUniversalTime() : date, stationCode);
				return tzDate;
			}
			return date;
		}

		public static DateTime GetDefaultDate() {
			if (BookingManager.Instance.ServerInfo != null) {
				// A ServerTimeUtc on the MinValue date is treated as not yet received.
				if (BookingManager.Instance.ServerInfo.ServerTimeUtc.Date != DateTime.MinValue.Date) {
					return BookingManager.Instance.ServerInfo.ServerTimeUtc;
				}
			}
			return DateTime.Now;
		}
	}
}
