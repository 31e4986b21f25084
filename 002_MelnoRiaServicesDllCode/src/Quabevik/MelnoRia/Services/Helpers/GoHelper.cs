/*
 * Static helpers shared by the app's booking, check-in and profile screens. Most trip checks read
 * the current booking from BookingManager.Instance and turn airport codes into country codes
 * through ResourcesManager.Instance.Stations. Restriction, time zone, ISD and colour lookups read
 * remote configuration held on GoResourceManager.GoInstance. Nearly every method catches its own
 * exceptions, reports them through GoAppCenter.Instance.SendException and returns a neutral
 * fallback such as false, an empty string, the input key or the "IN" entry, so callers rarely see
 * a throw. The static fields and properties are app-wide state that any caller can read or
 * overwrite.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;
using Newtonsoft.Json;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using TimeZone = MelnoRia.Services.DllCode.MobileServices.Models.TimeZone;

namespace Quabevik.MelnoRia.Services.Helpers
{
    /// <summary>
    /// Holds no instance state; every member is static, and CheckNullString is also usable as a
    /// string extension method.
    /// </summary>
    public static class GoHelper
    {
        /// <summary>
        /// Public mutable flags shared across the whole process, so a change made on one screen is
        /// seen by every later reader.
        /// </summary>
        public static bool ShowPopup = true;
        public static bool ShowUpdatePopup = false;
        public static bool CriticalUpdatePopup = false;
        public static Color BrandColor = Color.FromHex("#1E22AA");
        public static string EmployeeCode = "employe";
        public static string EmployeeCode1 = "brit";
        public static string EmployeeCode2 = "bdms";
        public static string BP02SSRCode = "BP02";
        public static string BP05SSRCode = "BP05";

        /// <summary>
        /// Chosen on every read rather than cached, so the result follows the user's login state at
        /// the moment of the call.
        /// </summary>
        public static string BPSSRCode
        {
            get
            {
                // A missing UserManager instance counts as logged out, which yields BP05SSRCode.
                if (UserManager.Instance?.IsLoggedIn ?? false)
                {
                    return BP02SSRCode;
                }
                return BP05SSRCode;
            }
        }

        public static NavigationPage NavPage { get; set; }

        /// <summary>
        /// Based on the device's local clock, not UTC.
        /// </summary>
        public static int GetAge(DateTime DOB)
        {
            DateTime now = DateTime.Now;

            // Starts from the plain year difference, then takes one off if this year's birthday
            // has not come yet.
            int age = now.Year - DOB.Year;

            // Example: born in month 5 on day 10, checked in month 3 of a year 24 later, gives 24
            // - 1 = 23. On the birthday itself no year is subtracted.
            if (now.Month < DOB.Month || (now.Month == DOB.Month && now.Day < DOB.Day))
            {
                age--;
            }

            return age;
        }

        /// <summary>
        /// Produces the Base64 text of the UTF-8 bytes, and Decryptdata reverses it. For example
        /// "abc" becomes "YWJj".
        /// </summary>
        public static string Encryptdata(string password)
        {
            // Null, empty and whitespace-only input is returned unchanged rather than encoded.
            if (!CheckNullString(password)) return password;

            return Convert.ToBase64String(Encoding.UTF8.GetBytes(password));
        }

        /// <summary>
        /// Inverse of Encryptdata: it Base64-decodes, then decodes the bytes as UTF-8.
        /// </summary>
        public static string Decryptdata(string encryptpwd)
        {
            // Null, empty and whitespace-only input is returned unchanged, matching Encryptdata.
            if (!CheckNullString(encryptpwd)) return encryptpwd;

            UTF8Encoding encodepwd = new UTF8Encoding();
            Decoder Decode = encodepwd.GetDecoder();
            // Text that is not valid Base64 throws FormatException here, and this method does not
            // catch it.
            byte[] todecode_byte = Convert.FromBase64String(encryptpwd);
            // Sizes the char buffer exactly from the byte array, so the whole result fits in a
            // single GetChars call.
            int charCount = Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
            char[] decoded_char = new char[charCount];
            Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
            return new String(decoded_char);
        }

        /// <summary>
        /// Compares the country codes of the selected origin and destination stations. When a
        /// selection is missing, it falls back to the first journey of the loaded booking detail.
        /// </summary>
        public static bool CheckIsInternational()
        {
            string OriginCode = BookingManager.Instance?.Booking?.SelectedOriginStation?.CountryCode;

            string DestinationCode = BookingManager.Instance?.Booking?.SelectedDestinationStation?.CountryCode;

            // Only consulted when there is no selected origin, for example when an existing
            // booking is opened instead of a new search.
            if (OriginCode == null)
            {
                try
                {
                    // A null BookingDetail short-circuits the whole chain to null. A null or empty
                    // Journeys list throws, which is caught and reported, leaving OriginCode null.
                    string origincode = BookingManager.Instance?.BookingDetail?.Journeys[0]?.Origin;

                    if (origincode != null)
                        OriginCode = ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == origincode)?.CountryCode;
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }

            if (DestinationCode == null)
            {
                try
                {
                    // Same fallback as for the origin, again using only the first journey.
                    string destinationcode = BookingManager.Instance?.BookingDetail?.Journeys[0]?.Destination;

                    if (destinationcode != null)
                        DestinationCode = ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == destinationcode)?.CountryCode;
                }
                catch (Exception ex)
                {
                    GoAppCenter.Instance.SendException(ex);
                }
            }

            // If both codes are null this returns false. If exactly one is null it returns true,
            // so an unresolved station is treated as international.
            return OriginCode != DestinationCode;

        }

        /// <summary>
        /// Returns true as soon as any journey of the loaded booking has origin and destination
        /// stations in different countries. Otherwise it returns false.
        /// </summary>
        public static bool CheckIsInternationalEntireTrip()
        {
            try
            {
                // A null Journeys list (or null BookingDetail) makes foreach throw. The catch
                // below reports it and the method returns false.
                foreach (var journey in BookingManager.Instance?.BookingDetail?.Journeys)
                {
                    string origincode = journey.Origin ?? string.Empty;

                    string destinationcode = journey.Destination ?? string.Empty;

                    // Journeys that lack either code are skipped rather than counted as
                    // international.
                    if (!string.IsNullOrEmpty(origincode) && !string.IsNullOrEmpty(destinationcode))
                    {
                        if (CheckIsInternational(origincode, destinationcode))
                            return true;
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return false;
        }

        /// <summary>
        /// Looks up both IATA codes in ResourcesManager.Instance.Stations and compares their
        /// country codes. Blank input, or any exception, gives false.
        /// </summary>
        public static bool CheckIsInternational(string Origin, string Destination)
        {
            try
            {
                if (CheckNullString(Origin) && CheckNullString(Destination))
                {
                    string OriginCode = ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == Origin)?.CountryCode;

                    string DestinationCode = ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == Destination)?.CountryCode;

                    // A code with no matching station yields a null country, so one unknown
                    // station against one known station returns true.
                    return OriginCode != DestinationCode;
                }
            }
            catch { }

            return false;
        }

        /// <summary>
        /// Returns true only for three hard-coded origin, destination and departure-date
        /// combinations taken from the current booking. Any other booking, or any exception, gives
        /// false.
        /// </summary>
        public static bool IndianNationalVisiblilty()
        {
            bool NotShow = false;

            try
            {
                // Both codes are upper-cased before comparing, so the match ignores case. A null
                // booking or station makes the comparison false, not a throw.
                if (BookingManager.Instance.Booking?.SelectedOriginStation?.IATACode?.ToUpper() == "JSA")
                {
                    // Only the calendar date is compared, so the departure time of day does not
                    // matter.
                    if (BookingManager.Instance.Booking?.DepartureDate.Date == new DateTime(2020, 1, 17).Date)
                    {
                        if (BookingManager.Instance.Booking?.SelectedDestinationStation?.IATACode?.ToUpper() == "BOM")
                        {
                            NotShow = true;

                            return NotShow;
                        }
                    }
                }

                if (BookingManager.Instance.Booking?.SelectedOriginStation?.IATACode?.ToUpper() == "JSA")
                {
                    if (BookingManager.Instance.Booking?.DepartureDate.Date == new DateTime(2020, 2, 8).Date)
                    {
                        if (BookingManager.Instance.Booking?.SelectedDestinationStation?.IATACode?.ToUpper() == "BOM")
                        {
                            NotShow = true;

                            return NotShow;
                        }
                    }
                }

                if (BookingManager.Instance.Booking?.SelectedOriginStation?.IATACode?.ToUpper() == "BOM")
                {
                    if (BookingManager.Instance.Booking?.DepartureDate.Date == new DateTime(2020, 2, 10).Date)
                    {
                        if (BookingManager.Instance.Booking?.SelectedDestinationStation?.IATACode?.ToUpper() == "JSA")
                        {
                            NotShow = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                NotShow = false;
            }

            return NotShow;
        }

        /// <summary>
        /// The match needs at least three word, dot or hyphen characters, then "@", then at least
        /// three word characters. With no end anchor, text after that prefix is still accepted.
        /// </summary>
        public static bool IsValidUpiAddress(string UpiAdress)
        {
            try
            {
                string RegexExpDebitCard = @"^[\w\.\-_]{3,}@[\w]{3,}";

                // Null, empty and whitespace-only input returns false without running the regex.
                if (!string.IsNullOrEmpty(UpiAdress) && !string.IsNullOrWhiteSpace(UpiAdress))
                {
                    return Regex.IsMatch(UpiAdress, RegexExpDebitCard);
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        /// <summary>
        /// Picks the ISD entry whose code equals the country of the station nearest the device. It
        /// falls back to the "IN" entry when there is no nearest station, no matching entry, or an
        /// exception.
        /// </summary>
        public static ISDCode GetCurrentContryISDCode()
        {
            string SpotNationCode = "";

            ISDCode isdFiltered = new ISDCode();

            List<ISDCode> ISDCodes = new List<ISDCode>();


            try
            {
                // The location is refreshed before GetNearestStation is asked, so the lookup works
                // from the newest position LocationManager has.
                LocationManager.Instance.UpdateLocation(false);

                ISDCodes = GoResourceManager.GoInstance.ISDCodes;

                var nearestStation = LocationManager.Instance.GetNearestStation();

                if (nearestStation != null)
                {
                    // The null-conditional is redundant inside this branch; a station with a null
                    // country code falls back to "IN".
                    SpotNationCode = nearestStation?.CountryCode ?? "IN";

                    if (!string.IsNullOrEmpty(SpotNationCode))
                        isdFiltered = ISDCodes?.Where(e => e.code == SpotNationCode)?.FirstOrDefault();
                    else
                        isdFiltered = ISDCodes?.Where(e => e.code == "IN")?.FirstOrDefault();

                    // Covers a country that has no entry in the ISD list, for example a station
                    // country not present in remote configuration.
                    if (isdFiltered == null)
                        isdFiltered = ISDCodes?.Where(e => e.code == "IN")?.FirstOrDefault();
                }
                else
                {
                    isdFiltered = ISDCodes?.Where(e => e.code == "IN")?.FirstOrDefault();
                }

                // Can still be null if ISDCodes is null or has no "IN" entry.
                return isdFiltered;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);

                return ISDCodes?.Where(e => e.code == "IN")?.FirstOrDefault();
            }
        }

        /// <summary>
        /// Masks an email's local part or a phone-like string with "X" characters, keeping only a
        /// few characters visible. Short input is returned as is, and an exception (such as null
        /// input) gives an empty string.
        /// </summary>
        public static string MaskText(string str, bool Email)
        {
            try
            {
                string maskstring = string.Empty;

                if (Email)
                {
                    // Only the text before the first "@" is masked, and only emailParts[1] is put
                    // back, so anything after a second "@" is dropped.
                    var emailParts = str.Split('@');

                    if (emailParts != null && emailParts.Length > 1)
                    {
                        if (emailParts[0]?.Length > 2)
                        {
                            string Part = emailParts[0];

                            // Keeps 4 trailing characters of a local part longer than 4, otherwise
                            // 2. Example: "abcdefgh" (8 chars) becomes "XXXX" + "efgh". A
                            // 3-character part "abc" becomes "X" + "bc".
                            int lenth = Part.Length > 4 ? 4 : 2;

                            for (int i = 0; i < Part.Length - lenth; i++)
                            {
                                maskstring += "X";
                            }

                            maskstring += Part.Substring(Part.Length - lenth, lenth);

                            maskstring = maskstring + "@" + emailParts[1];

                            return maskstring;
                        }
                    }

                    // Reached when there is no "@" or the local part has 2 or fewer characters.
                    return str;
                }

                // Keeps 3 leading characters when the text contains "+" (a country prefix such as
                // "+91"), otherwise 2.
                int datalen = str.Contains("+") ? 3 : 2;

                // Keeps 4 trailing characters when the text is longer than 7, otherwise 2.
                // Example: "+911234567890" (13 chars) becomes "+91" + 6 X + "7890".
                int m = str.Length > 7 ? 4 : 2;

                // Text of 5 characters or fewer is returned unmasked. At length 6 without "+", 2
                // are kept at each end and 2 are masked.
                if (str.Length > 5)
                {
                    maskstring = str.Substring(0, datalen);

                    for (int i = datalen; i < str.Length - m; i++)
                    {
                        maskstring += "X";
                    }

                    maskstring += str.Substring(str.Length - m, m);

                    return maskstring;
                }

                return str;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns true when any segment of the journey has a flight number from 5000 through 5999
        /// inclusive.
        /// </summary>
        public static bool FindDummyFlight(Journey journey)
        {
            try
            {
                if (journey?.Segments?.Items?.Any() ?? false)
                {
                    foreach (var seg in journey.Segments.Items)
                    {
                        int FlightNo = 0;

                        try
                        {
                            // A flight number that cannot be parsed is reported and left at 0, so
                            // it never falls in the range and the loop continues.
                            FlightNo = Convert.ToInt32(seg.FlightDesignator.FlightNumber);
                        }
                        catch (Exception ex)
                        {
                            GoAppCenter.Instance.SendException(ex);
                        }

                        if (5000 <= FlightNo && FlightNo <= 5999)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return false;
        }

        /// <summary>
        /// Returns true when any segment's flight number is restricted for the given flow,
        /// according to the string overload below.
        /// </summary>
        public static bool FindCharterFlight(Journey journey, BookingManager.Flows Flow)
        {

            try
            {
                if (journey?.Segments?.Items?.Any() ?? false)
                {
                    foreach (var seg in journey.Segments.Items)
                    {
                        // The inner catch keeps one bad segment (for example a null
                        // FlightDesignator) from stopping the check of the rest.
                        try
                        {
                            if (FindCharterFlight(seg.FlightDesignator.FlightNumber, Flow))
                                return true;
                        }
                        catch (Exception ex)
                        {
                            GoAppCenter.Instance.SendException(ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return false;
        }

        /// <summary>
        /// Checks the number against the remote RestrictedFlights ranges. It returns false when the
        /// list is disabled, has no positive ranges, or the number does not parse.
        /// </summary>
        public static bool FindCharterFlight(string FlightNumber, BookingManager.Flows Flow)
        {
            try
            {
                if (!string.IsNullOrEmpty(FlightNumber))
                {
                    if (GoResourceManager.GoInstance.RestrictedFlights?.Enabled ?? false)
                    {
                        // Requires at least one range with positive start and end before any
                        // parsing is done. Ranges with zero bounds still take part in the Any
                        // checks below.
                        if (GoResourceManager.GoInstance.RestrictedFlights?.FlightNumberDetails?.Any(x => x.FlightStartNumber > 0 && x.FlightEndNumber > 0) ?? false)
                        {
                            // Removes the "G8 " prefix first, then any remaining "G8", so both "G8
                            // 123" and "G8123" become "123".
                            FlightNumber = FlightNumber.Replace("G8 ", "").Replace("G8", "");

                            try
                            {
                                int FlightNo = Convert.ToInt32(FlightNumber);

                                if (BookingManager.Flows.CheckIn == Flow)
                                {
                                    // Bounds are inclusive, and a range only counts when its
                                    // RestrictCheckin flag is set. Example: range 5000 to 5999
                                    // with RestrictCheckin, and flight 5010, gives true.
                                    return GoResourceManager.GoInstance.RestrictedFlights?.FlightNumberDetails?.Any(x => x.FlightStartNumber <= FlightNo && FlightNo <= x.FlightEndNumber && x.RestrictCheckin) ?? false;
                                }
                                else if (BookingManager.Flows.Booking == Flow)
                                {
                                    // The booking flow checks the RestrictBooking flag instead.
                                    // Any other flow value falls through to false.
                                    return GoResourceManager.GoInstance.RestrictedFlights?.FlightNumberDetails?.Any(x => x.FlightStartNumber <= FlightNo && FlightNo <= x.FlightEndNumber && x.RestrictBooking) ?? false;
                                }
                            }
                            catch (Exception ex)
                            {
                                GoAppCenter.Instance.SendException(ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return false;
        }

        /// <summary>
        /// Returns the largest number of whole calendar days between one journey's arrival and the
        /// next journey's departure. It returns 0 for fewer than two journeys or on error.
        /// </summary>
        public static int CheckMaxGapBetweenJourney()
        {
            int MaxDay = 0;

            try
            {
                var journeys = BookingManager.Instance?.BookingDetail?.Journeys;

                if (journeys?.Count > 1)
                {
                    for (int i = 0; i < journeys.Count - 1; i++)
                    {
                        // Despite its name, departure holds journey i's arrival date, and arrival
                        // holds journey i+1's departure date.
                        var departure = journeys[i].ArrivalDate;

                        var arrival = journeys[i + 1].DepartureDate;

                        // Pairs where either date is unset (default DateTime) are skipped instead
                        // of giving a huge gap.
                        if (arrival != default && departure != default)
                        {
                            // Times of day are dropped before subtracting. Example: arriving on
                            // day 3 at 23:00 and next departing on day 10 at 01:00 gives 7.
                            var difference = arrival.Date.Subtract(departure.Date).Days;

                            // Since MaxDay starts at 0, negative gaps from overlapping journeys
                            // never lower the result.
                            if (MaxDay < difference)
                            {
                                MaxDay = difference;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return MaxDay;
        }

        /// <summary>
        /// Declared async void, so callers cannot await it; IPAddress.Instance.IPv4Address is only
        /// set some time after the call returns. Any failure, including a bad response body, is
        /// caught and reported here.
        /// </summary>
        public static async void FetchIP()
        {
            try
            {
                var httpClient = new HttpClient();

                var res = await httpClient.GetAsync(Urls.ServerAddress + "ip?format=json");

                var JsonResult = await res.Content.ReadAsStringAsync();

                // Expects a JSON body whose Ip field maps onto ExternalIPAddressModel.
                ExternalIPAddressModel responseOutput = JsonConvert.DeserializeObject<ExternalIPAddressModel>(JsonResult);

                Quabevik.MelnoRia.Services.Models.IPAddress.Instance.IPv4Address = responseOutput.Ip;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Returns the first station whose IATA code matches exactly (case-sensitive), or null for
        /// blank input, no match, or an exception.
        /// </summary>
        public static Station FetchStationData(string StationCode)
        {
            try
            {
                if (!string.IsNullOrEmpty(StationCode) && !string.IsNullOrWhiteSpace(StationCode))
                {
                    return ResourcesManager.Instance.Stations.FirstOrDefault(x => x.IATACode == StationCode);
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return null;
        }

        /// <summary>
        /// A station counts as international when its country code, upper-cased, is not "IN".
        /// Unknown or blank codes give false.
        /// </summary>
        public static bool CheckStationIsInternational(string StationCode)
        {
            try
            {
                Station station = FetchStationData(StationCode);

                if (station != null)
                {
                    // A station with a null country code compares as not equal to "IN" and is
                    // therefore reported as international.
                    return station?.CountryCode?.ToUpper() != "IN";
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return false;
        }

        /// <summary>
        /// Returns the StandardVariation of the first time zone whose code matches exactly. It uses
        /// 330 when the list is empty or missing, the code is not found, or the entry's value is
        /// null.
        /// </summary>
        public static int FetchTimeStandardVariationFromTimeZoneCode(string TimeZoneCode)
        {
            try
            {
                if (GoResourceManager.GoInstance.TimeZones?.Count > 0)
                {
                    var timezone = GoResourceManager.GoInstance.TimeZones.FirstOrDefault(x => x.TimeZoneCode == TimeZoneCode);

                    return timezone?.StandardVariation ?? 330;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return 330; //India Standard Time variation is 5 hours 30 mins which is 330 minutes
        }

        /// <summary>
        /// Decides whether the trip starts from an international station, with special handling for
        /// a two-journey round trip.
        /// </summary>
        public static bool CheckSourceStationIsInternationalinTripForInsurance()
        {
            try
            {
                // With exactly two journeys, a round trip (A to B, then B to A) is judged only by
                // its first origin A. Any other pair is international if either origin is.
                if (BookingManager.Instance?.BookingDetail?.Journeys?.Count == 2)
                {
                    try
                    {
                        Journey journey1 = BookingManager.Instance.BookingDetail.Journeys[0];
                        Journey journey2 = BookingManager.Instance.BookingDetail.Journeys[1];

                        if (journey1 != null && journey2 != null)
                        {
                            if (!string.IsNullOrEmpty(journey1?.Origin) && !string.IsNullOrEmpty(journey1?.Destination) &&
                            !string.IsNullOrEmpty(journey2?.Origin) && !string.IsNullOrEmpty(journey2?.Destination) &&
                            journey1.Origin == journey2.Destination && journey2.Origin == journey1.Destination)
                            {
                                return CheckStationIsInternational(journey1.Origin);
                            }
                        }

                        // If journey1 or journey2 is null, this access throws; the inner catch
                        // reports it and the method returns false.
                        if (CheckStationIsInternational(journey1.Origin))
                        {
                            return true;
                        }

                        if (CheckStationIsInternational(journey2.Origin))
                        {
                            return true;
                        }
                    }
                    catch (Exception ex)
                    {
                        GoAppCenter.Instance.SendException(ex);
                    }

                    return false;
                }
                else
                {
                    // One journey or three or more: true as soon as any origin is international. A
                    // null Journeys list throws in the foreach and ends in the outer catch with
                    // false.
                    var journeys = BookingManager.Instance?.BookingDetail?.Journeys;

                    foreach (var journey in journeys)
                    {
                        string origincode = journey.Origin ?? string.Empty;

                        if (!string.IsNullOrEmpty(origincode))
                        {
                            if (CheckStationIsInternational(origincode))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return false;
        }

        /// <summary>
        /// Matching uses substrings: a configured sector entry matches if it contains the origin or
        /// the destination code anywhere in its text, so one end alone is enough.
        /// </summary>
        public static bool IsCheckinRestrictedSectors(string Orgin, string Destination)
        {
            try
            {
                if (!string.IsNullOrEmpty(Orgin) && !string.IsNullOrEmpty(Destination))
                {
                    if (GoResourceManager.GoInstance?.CheckInRestrictions?.CheckinSectors?.Count > 0)
                    {
                        return GoResourceManager.GoInstance?.CheckInRestrictions?.CheckinSectors?.Any(x => x.Contains(Orgin) || x.Contains(Destination)) ?? false;
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return false;
        }

        /// <summary>
        /// Asks TranslateExtension for the localized text; if that throws, the key itself is
        /// returned so the UI still shows something.
        /// </summary>
        public static string GetResourceString(string key)
        {
            try
            {
                return new TranslateExtension().GetTranslatedString(key);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return key;
        }

        /// <summary>
        /// Extension method. By default it is true for any string that is not null, empty or
        /// whitespace-only.
        /// </summary>
        public static bool CheckNullString(this string str, bool IsOnlyString = false)
        {
            try
            {
                if (IsOnlyString)
                {
                    // With IsOnlyString set, the string must also be made only of ASCII letters
                    // and spaces, so digits, hyphens or accented letters give false.
                    return CheckNullString(str) && Regex.IsMatch(str, "^[a-zA-Z ]+$");
                }
                else
                {
                    return !string.IsNullOrEmpty(str) && !string.IsNullOrWhiteSpace(str);
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return false;
        }

        /// <summary>
        /// True only when Xamarin.Essentials reports full internet access; local-only, constrained
        /// or unknown access counts as offline.
        /// </summary>
        public static bool CheckInternetConnection()
        {
            return Connectivity.NetworkAccess == NetworkAccess.Internet;
        }

        /// <summary>
        /// Downloads the image into a stream and wraps it in an ImageSource. If the download fails,
        /// it returns a URI-based source for the same address instead.
        /// </summary>
        public static async Task<ImageSource> FetchImageFromUrl(string URl)
        {
            try
            {
                var httpClient = new HttpClient();

                var stream = await httpClient.GetStreamAsync(URl);

                var imagestream = stream;

                // The factory lambda returns the same downloaded stream each time it is invoked.
                return ImageSource.FromStream(() => imagestream);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return ImageSource.FromUri(new Uri(URl));
        }

        /// <summary>
        /// Reads a string from the application's resource dictionary. Any exception from the lookup
        /// or the cast (for example a non-string value) gives an empty string.
        /// </summary>
        public static string FetchResourceValue(string Key)
        {
            try
            {
                return (string)Application.Current.Resources[Key];
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// Splits on a multi-character separator with StringSplitOptions.None, so empty pieces are
        /// kept. Example: "a,,b" with "," gives "a", "", "b".
        /// </summary>
        public static List<string> SplitString(string Text, string Separate)
        {
            try
            {
                if (!string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(Separate) && Text.Contains(Separate))
                {
                    return Text.Split(new string[] { Separate }, StringSplitOptions.None)?.ToList();
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            // When there is no separator, or the input is blank, the result is a one-item list
            // holding Text unchanged, which may be null.
            return new List<string>() { Text };
        }

        /// <summary>
        /// Declared async void, so callers cannot await completion. The local profile is cleared
        /// before the server logout, so the UI stops showing user data even if that call is slow.
        /// </summary>
        public static async void LogoutUser()
        {
            try
            {
                UserManager.Instance.ClearProfile();

                await UserManager.Instance.LogoutUser();

                // Resets the shared fare type codes so a later session does not inherit the
                // logged-out user's fares.
                GoFareTypeCode.Instance.FareTypeCode = new List<string>();

                ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                {
                    Type = Plugin.Toasts.ToastNotificationType.Info,
                    Title = AppResources.LogoutSuccessfulHeader,
                    Description = AppResources.LogoutSuccessful
                });

                // After a 500 ms delay, a new token is created in the background. It is not
                // awaited, so LogoutUser returns before the new token exists.
                Task.Run(() => Task.Run(async () =>
                {
                    await Task.Delay(500);

                    await TokenManager.Instance.CreateNewToken();

                }).Forget()).Forget();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// Joins title, first and last name with single spaces. Null parts become empty, which
        /// leaves extra spaces, and a null name gives an empty string.
        /// </summary>
        public static string GetName(global::MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Name name)
        {
            try
            {
                return $"{name.Title} {name.First} {name.Last}";
            }
            catch { }

            return string.Empty;
        }

        /// <summary>
        /// Reads the "IsLiveEnvironment" resource. It defaults to true (live) when the key is
        /// missing or holds something other than a bool.
        /// </summary>
        public static bool GetEnvironment()
        {
            bool isLive = true;

            try
            {
                isLive = (bool)Application.Current.Resources["IsLiveEnvironment"];
            }
            catch
            {
                isLive = true;
            }

            return isLive;
        }

        /// <summary>
        /// Returns the remote gray colour only when that configuration is both enabled and flagged
        /// for the home page. Otherwise it returns BrandColor.
        /// </summary>
        public static Color GetGrayColorCode()
        {
            try
            {
                if (GoResourceManager.GoInstance?.GrayAPPInstance?.Enable ?? false)
                {
                    if (GoResourceManager.GoInstance?.GrayAPPInstance?.IsHomePage ?? false)
                    {
                        return GoResourceManager.GoInstance?.GrayAPPInstance?.ColorCode ?? BrandColor;
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return BrandColor;
        }

        /// <summary>
        /// Same substring matching as IsCheckinRestrictedSectors, but against the boarding-pass
        /// sector list.
        /// </summary>
        public static bool IsBoardingRestrictedSectors(string Orgin, string Destination)
        {
            try
            {
                if (!string.IsNullOrEmpty(Orgin) && !string.IsNullOrEmpty(Destination))
                {
                    if (GoResourceManager.GoInstance?.CheckInRestrictions?.BoardingPassSectors?.Count > 0)
                    {
                        return GoResourceManager.GoInstance?.CheckInRestrictions?.BoardingPassSectors?.Any(x => x.Contains(Orgin) || x.Contains(Destination)) ?? false;
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return false;
        }

        /// <summary>
        /// Decodes the PaymentId from given PaymentKey
        /// </summary>
        /// <param name="paymentKey">Alphanumeric Key retrieved for a Payment</param>
        public static long DecodePaymentIdFromKey(string paymentKey)
        {
            // Reads the value at index 0 of the key through KeyUtility.DecodeByIndex.
            return KeyUtility.DecodeByIndex(paymentKey, 0);
        }

        /// <summary>
        /// Decodes the BookingId from given BookingKey
        /// </summary>
        /// <param name="bookingKey">Alphanumeric Key retrieved for a Booking</param>
        public static long DecodeBookingIdFromKey(string bookingKey)
        {
            // Uses the same index-0 decoding as DecodePaymentIdFromKey, so the two give the same
            // result for the same key.
            return KeyUtility.DecodeByIndex(bookingKey, 0);
        }

        /// <summary>
        /// General form of the two methods above, for keys of any record type; it uses the same
        /// index 0.
        /// </summary>
        public static long DecodeIdFromKey(string Key)
        {
            return KeyUtility.DecodeByIndex(Key, 0);
        }
    }


}
