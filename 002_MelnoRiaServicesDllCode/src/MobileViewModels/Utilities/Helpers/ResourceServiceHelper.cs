/*
 * Turns JSON resource and settings responses into model objects and publishes them on
 * ResourcesManager.Instance. ParseAndLoad reads the response body, strips the query string from
 * the request URI, and hands the bare URL to ParseCheck, which picks a parser by comparing it
 * case-insensitively against known resource URLs. Most parsers read the top-level "data" token,
 * convert it, replace the matching manager property, return false when "data" is absent, and
 * report and rethrow any exception. Stations and Countries are also kept on this helper, and
 * markets and countries are linked onto stations that were parsed earlier, so that linking happens
 * only when stations load first. UpdateStations later writes the kept stations to the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Resources;
using MelnoRia.Services.DllCode.MobileServices.Models.Settings;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using Log = Quabevik.MelnoRia.Services.Helpers.GoLog;

namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers
{
    public class ResourceServiceHelper : IResourceServiceHelper
    {
        #region Public Properties
        /// <summary>
        /// Set by ParseCountryNames. Each call first resets it to an empty list, so a response
        /// without "data" leaves it empty rather than null.
        /// </summary>
        public List<Country> Countries { get; private set; }
        /// <summary>
        /// Null until ParseStations runs. ParseMarkets and ParseCountryNames iterate it to link
        /// markets and countries onto these same Station objects.
        /// </summary>
        public List<Station> Stations { get; private set; }
        #endregion

        #region Public Methods

        public virtual async Task<bool> ParseAndLoad(Result<System.Net.Http.HttpResponseMessage> response)
        {
            // The body must parse as a JSON object. Invalid JSON or a top-level array makes
            // JObject.Parse throw, and nothing here catches it.
            var content = JObject.Parse(await response.ResponseObject.Content.ReadAsStringAsync());

            var url = response.ResponseObject.RequestMessage.RequestUri;
            // Resource URLs are matched without their query. For example,
            // ".../resources/stations?lang=en" has Query "?lang=en", and removing it leaves
            // ".../resources/stations" to compare.
            if (!string.IsNullOrEmpty(url.Query))
            {
                var path = url.AbsoluteUri.Replace(url.Query, "");
                return ParseCheck(path, content);
            }

            return ParseCheck(url.AbsoluteUri, content);
        }

        /// <summary>
        /// Does nothing before ParseStations has run or when it produced no stations, so an empty
        /// result never overwrites what the database holds.
        /// </summary>
        public virtual void UpdateStations()
        {
            if(Stations != null && Stations.Any())
            {
                DatabaseManager.Instance.SetStationsWithChildren(Stations);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns true whenever the URL matches a known resource, even if that parser returned
        /// false for missing "data". Returns false only for an unknown URL. Exceptions rethrown by
        /// the parsers pass straight through to the caller.
        /// </summary>
        public virtual bool ParseCheck(string requestedUrl, JObject content)
        {
            if (string.Equals(requestedUrl, Urls.ResourceStations, StringComparison.OrdinalIgnoreCase))
            {
                ParseStations(content);
                // Published after parsing, so a stations response without "data" publishes the
                // empty list that ParseStations just created.
                ResourcesManager.Instance.Stations = Stations;
                return true;
            }
            if (string.Equals(requestedUrl, Urls.ResourceCities, StringComparison.OrdinalIgnoreCase))
            {
                ParseCities(content);
                return true;
            }
            if (string.Equals(requestedUrl, Urls.ResourceFees, StringComparison.OrdinalIgnoreCase))
            {
                ParseFeeInfo(content);
                return true;
            }
            if (string.Equals(requestedUrl, Urls.ResourceMarkets, StringComparison.OrdinalIgnoreCase))
            {
                ParseMarkets(content);
                return true;
            }
            if (string.Equals(requestedUrl, Urls.ResourceCountries, StringComparison.OrdinalIgnoreCase))
            {
                ParseCountryNames(content);
                return true;
            }
            if (string.Equals(requestedUrl, Urls.ResourceTitles, StringComparison.OrdinalIgnoreCase))
            {
                ParseTitles(content);
                return true;
            }
            if (string.Equals(requestedUrl, Urls.ResourcePassengerTypes, StringComparison.OrdinalIgnoreCase))
            {
                ParsePassengerTypes(content);
                return true;
            }
            if (string.Equals(requestedUrl, Urls.ResourceTimeZones, StringComparison.OrdinalIgnoreCase))
            {
                ParseTimeZones(content);
                return true;
            }
            // Suffix responses count as handled, but nothing is read from content or stored.
            if (string.Equals(requestedUrl, Urls.ResourceSuffixes, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            if (string.Equals(requestedUrl, Urls.ResourceSsrGroups, StringComparison.OrdinalIgnoreCase))
            {
                ParseSsrGroups(content);
                return true;
            }
            if (string.Equals(requestedUrl, Urls.ResourceDomainWithDomainCode, StringComparison.OrdinalIgnoreCase))
            {
                ParseDomainSettings(content);
                return true;
            }
            if (string.Equals(requestedUrl, Urls.ResourceProductClasses, StringComparison.OrdinalIgnoreCase))
            {
                ParseProductClasses(content);
                return true;
            }
            if (string.Equals(requestedUrl, Urls.SettingsCheckin, StringComparison.OrdinalIgnoreCase))
            {
                ParseCheckInSettings(content);
                return true;
            }
            if (string.Equals(requestedUrl, Urls.SettingsFlightSearch, StringComparison.OrdinalIgnoreCase))
            {
                ParseFlightSearchSettings(content);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Converts each element of "data" with ToObject and replaces the whole ProductClasses
        /// list. Nothing is merged with earlier results.
        /// </summary>
        public virtual bool ParseProductClasses(JObject content)
        {
            try
            {
                var newProductClasses = new List<ProductClass>();

                var items = content["data"];

                if (items != null)
                {
                    newProductClasses = items.Select(item => item.ToObject<ProductClass>()).ToList();
                    ResourcesManager.Instance.ProductClasses = newProductClasses;
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                // A bare throw keeps the original stack trace after the exception has been sent,
                // so the caller still sees the failure.
                throw;
            }
        }

        public virtual bool ParseSsrGroups(JObject content)
        {
            try
            {
                var items = content["data"];

                if (items != null)
                {
                    List<SsrGroupResource> newSsrCodes = items.Select(item => item.ToObject<SsrGroupResource>()).ToList();
                    ResourcesManager.Instance.SsrGroups = newSsrCodes;
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                throw;
            }
        }

        /// <summary>
        /// Unlike the other parsers this never returns false. If "data" or one of the nested policy
        /// objects is missing, the property lookups throw, and that exception is reported and
        /// rethrown.
        /// </summary>
        public virtual bool ParseDomainSettings(JObject content)
        {
            try
            {
                var items = content["data"];

                // Descriptions are read as strings, while ToString keeps each policy token as its
                // JSON text. MaxFailedLoginAttempts falls back to
                // DomainSettings.DefaultFailedLoginAttempts when the field converts to null, for
                // example a JSON null.
                var domainSettingsResource = new DomainSettings()
                {
                    DomainCode = items["domainCode"].Value<string>(),
                    AgentNamePolicyText = items["usernamePolicy"]["description"].Value<string>(),
                    AgentNamePolicy = items["usernamePolicy"]["policy"].ToString(),
                    PasswordPolicy = items["passwordPolicy"]["policy"].ToString(),
                    PasswordPolicyText = items["passwordPolicy"]["description"].Value<string>(),
                    MaxFailedLoginAttempts = items["maximumFaliedLogons"].Value<int?>() ?? DomainSettings.DefaultFailedLoginAttempts
                };

                ResourcesManager.Instance.DomainSettings = domainSettingsResource;
                return true;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                throw;
            }
        }

        public virtual bool ParseFeeInfo(JObject content)
        {
            try
            {
                var items = content["data"];

                if (items != null)
                {
                    List<FeeTag> feeTags = items.Select(item => item.ToObject<FeeTag>()).ToList();
                    ResourcesManager.Instance.FeeTags = feeTags;
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                // Besides the exception report, this parser also writes the exception text to the
                // log.
                Log.Print(e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Ignores content entirely and always writes the same five limits, with every value stored
        /// as a string (for example "passengerMaxCount" is "9"). It returns true on every call.
        /// </summary>
        public virtual bool ParsePassengerLimits(JObject content)
        {
            var passengerLimits = new List<PassengerLimit>()
            {
                new PassengerLimit
                {
                    Key = "adultMustAccompanyChild",
                    Value = "true"
                },
                new PassengerLimit
                {
                    Key = "passengerMaxCount",
                    Value = "9"
                },
                new PassengerLimit
                {
                    Key = "infantPerAdultMaxCount",
                    Value = "1"
                },
                new PassengerLimit
                {
                    Key = "CHDMaxCount",
                    Value = "4"
                },
                new PassengerLimit
                {
                    Key = "INFTMaxCount",
                    Value = "4"
                }
            };
            // Each limit is handed to the database separately, one SetPassengerLimit call per key.
            foreach (var passengerLimit in passengerLimits)
            {
                DatabaseManager.Instance.SetPassengerLimit(passengerLimit);
            }

            return true;
        }
        
        /// <summary>
        /// Replaces the Markets list, then attaches each market to every station whose IATACode
        /// equals the market's IATACode, ignoring case. For example, a station "OSL" gets a market
        /// coded "osl". Markets are appended, so each call adds to whatever the station's Markets
        /// list already holds.
        /// </summary>
        public virtual bool ParseMarkets(JObject content)
        {
            try
            {
                var items = content["data"];

                if (items != null)
                {
                    List<Market> markets = items.Select(item => item.ToObject<Market>()).ToList();
                    ResourcesManager.Instance.Markets = markets;

                    // Before ParseStations has run, markets are still published but linked to no
                    // station.
                    foreach (var station in Stations ?? Enumerable.Empty<Station>())
                    {
                        foreach (var market in markets ?? Enumerable.Empty<Market>())
                        {
                            if (station.IATACode != null &&
                                station.IATACode.Equals(market.IATACode, StringComparison.OrdinalIgnoreCase))
                            {
                                station.Markets.Add(market);
                            }
                        }
                    }
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                throw;
            }
        }

        /// <summary>
        /// Replaces Countries and the manager's list, then sets Country on each station whose
        /// CountryCode matches a country's Code, ignoring case. If two countries share a code, the
        /// later one in the list wins because it is assigned last.
        /// </summary>
        public virtual bool ParseCountryNames(JObject content)
        {
            try
            {
                Countries = new List<Country>();

                var items = content["data"];

                if (items != null)
                {
                    Countries = items.Select(item => item.ToObject<Country>()).ToList();
                    ResourcesManager.Instance.Countries = Countries;

                    // Stations is iterated only if already parsed, so country data loaded first is
                    // published but not linked.
                    foreach (var station in Stations ?? Enumerable.Empty<Station>())
                    {
                        foreach (var country in Countries ?? Enumerable.Empty<Country>())
                        {
                            if (station.CountryCode != null &&
                                station.CountryCode.Equals(country.Code, StringComparison.OrdinalIgnoreCase))
                            {
                                station.Country = country;
                            }
                        }
                    }

                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                throw;
            }
        }

        /// <summary>
        /// Builds each Station field by field rather than with ToObject. A missing field, or
        /// missing locationDetails or coordinates (guarded by ?.), becomes an empty string instead
        /// of null.
        /// </summary>
        public virtual bool ParseStations(JObject content)
        {
            try
            {
                // The list is reset before "data" is checked, so a response without "data" still
                // clears the earlier stations.
                Stations = new List<Station>();

                var items = content["data"];

                if (items != null)
                {
                    // Counts only stations actually added, so StationIndex stays contiguous. For
                    // example, codes A, B, A, C get indices 0, 1, (dropped), 2.
                    var stationIndex = 0;

                    foreach (var item in items)
                    {
                        var stationToAdd = new Station()
                        {
                            Name = (string)item["fullName"] ?? string.Empty,
                            DisplayName = (string)item["shortName"] ?? string.Empty,
                            IATACode = (string)item["stationCode"] ?? string.Empty,
                            CountryCode = (string)item["locationDetails"]?["countryCode"] ?? string.Empty,
                            Latitude = (string)item["locationDetails"]?["coordinates"]?["latitude"] ?? string.Empty,
                            Longitude = (string)item["locationDetails"]?["coordinates"]?["longitude"] ?? string.Empty,
                            TimeZoneCode = (string)item["locationDetails"]?["timeZoneCode"] ?? string.Empty,
                            CurrencyCode = (string)item["currencyCode"] ?? string.Empty,
                            CultureCode = (string)item["cultureCode"] ?? string.Empty,
                            CityCode = (string)item["locationDetails"]?["cityCode"] ?? string.Empty,
                            StationIndex = stationIndex,
                        };
                        // The first station with a given code is kept and later duplicates are
                        // dropped. This check uses == and so is case-sensitive: "osl" and "OSL"
                        // are both kept.
                        if (!Stations.Exists(o => o.IATACode == stationToAdd.IATACode))
                        {
                            Stations.Add(stationToAdd);
                            stationIndex++;
                        }
                    }
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                throw;
            }
        }

        public virtual bool ParseTitles(JObject content)
        {
            try
            {
                var items = content["data"];

                if (items != null)
                {
                    List<Title> titles = items.Select(item => item.ToObject<Title>()).ToList();
                    ResourcesManager.Instance.Titles = titles;
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                throw;
            }
        }

        public virtual bool ParsePassengerTypes(JObject content)
        {
            try
            {
                var items = content["data"];

                if (items != null)
                {
                    List<PaxType> paxTypes = items.Select(item => item.ToObject<PaxType>()).ToList();
                    ResourcesManager.Instance.PassengerTypes = paxTypes;
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                throw;
            }
        }

        public virtual bool ParseTimeZones(JObject content)
        {
            try
            {
                var items = content["data"];

                if (items != null)
                {
                    List<MobileServices.Models.TimeZone> parseTimeZones = items.Select(item => item.ToObject<MobileServices.Models.TimeZone>()).ToList();
                    ResourcesManager.Instance.TimeZones = parseTimeZones;
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                throw;
            }
        }

        /// <summary>
        /// Same contract as the other list parsers: every element of "data" becomes a City, and the
        /// manager's Cities list is replaced.
        /// </summary>
        public virtual bool ParseCities(JObject content)
        {
            try
            {
                var items = content["data"];

                if (items != null)
                {
                    var cities = new List<City>();

                    foreach (var item in items)
                    {
                        cities.Add(item.ToObject<City>());
                    }

                    ResourcesManager.Instance.Cities = cities;
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                throw;
            }
        }

        /// <summary>
        /// Deserializes the settings object, then appends codes read from the raw allowed, required
        /// and restricted SSR arrays onto the matching lists of that object before publishing it.
        /// </summary>
        public virtual bool ParseCheckInSettings(JObject content)
        {
            try
            {
                var items = content["data"];

                if (items != null)
                {
                    var bookingCheckInSettings = items.ToObject<BookingCheckInSettings>();
                    ParseCheckInSettingsSsr(bookingCheckInSettings.AllowedSsrCodes, items["allowedSsrCodes"]);
                    ParseCheckInSettingsSsr(bookingCheckInSettings.RequiredSsrCodes, items["requiredSsrCodes"]);
                    ParseCheckInSettingsSsr(bookingCheckInSettings.RestrictedSsrCodes, items["restrictedSsrCodes"]);
                    ResourcesManager.Instance.BookingCheckInSettings = bookingCheckInSettings;
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                throw;
            }
        }

        /// <summary>
        /// Converts the whole "data" object in one step and replaces FlightSearchSettings. A
        /// missing "data" returns false and leaves the previous settings in place.
        /// </summary>
        public virtual bool ParseFlightSearchSettings(JObject content)
        {
            try
            {
                var items = content["data"];

                if (items != null)
                {
                    var flightSearchSettings = items.ToObject<FlightSearchSettings>();
                    ResourcesManager.Instance.FlightSearchSettings = flightSearchSettings;
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                throw;
            }
        }

        /// <summary>
        /// Appends one TSsrCodeType per value, with Code set to its text. For example, ["A1","B2"]
        /// adds two entries with codes "A1" and "B2". A null jToken (missing key) throws on
        /// Children(), and the calling parser reports and rethrows that exception.
        /// </summary>
        private void ParseCheckInSettingsSsr<TSsrCodeType>(List<TSsrCodeType> ssrCodes, JToken jToken)
            where TSsrCodeType : SsrCode, new()
        {
            foreach (var ssr in jToken.Children().Values())
            {
                ssrCodes.Add(new TSsrCodeType {Code = ssr.ToString()});
            }
        }

        #endregion

        /// <summary>
        /// Casts to JObject and calls the JObject overload. A non-JObject argument throws
        /// InvalidCastException. Passing an argument typed as JObject selects the other overload
        /// directly, so this one does not recurse.
        /// </summary>
        public virtual bool ParsePassengerLimits(object content)
        {
            JObject items = (JObject)content;
            var result=  ParsePassengerLimits(items);
            return result;
        }
    }
}
