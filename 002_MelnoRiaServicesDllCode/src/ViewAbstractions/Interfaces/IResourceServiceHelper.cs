/*
 * Parses resource responses into local data. ParseAndLoad takes a whole HTTP Result
 * asynchronously, and ParseCheck takes the requested URL with its content. Each resource kind has
 * its own Parse method that takes a JObject and returns a bool.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;

using Newtonsoft.Json.Linq;

using System.Net.Http;
using System.Threading.Tasks;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces
{
    public interface IResourceServiceHelper
    {
        Task<bool> ParseAndLoad(Result<HttpResponseMessage> response);

        bool ParseCheck(string requestedUrl, JObject content);

        bool ParseCheckInSettings(JObject content);

        bool ParseCities(JObject content);

        bool ParseCountryNames(JObject content);

        bool ParseProductClasses(JObject content);

        bool ParseSsrGroups(JObject content);

        bool ParseDomainSettings(JObject content);

        bool ParseFeeInfo(JObject content);

        bool ParsePassengerLimits(JObject content);

        bool ParseMarkets(JObject content);

        bool ParseStations(JObject content);

        bool ParseTitles(JObject content);

        bool ParsePassengerTypes(JObject content);

        bool ParseTimeZones(JObject content);

        bool ParseFlightSearchSettings(JObject content);

        /// <summary>
        /// This object overload sits beside the JObject version, so a call with a JObject argument
        /// binds to the JObject one.
        /// </summary>
        bool ParsePassengerLimits(object content);

        void UpdateStations();
    }
}
