/*
 * Parses passenger JSON: it loads passengers and bags with a bool result, extracts passengers or
 * their keys as lists, and reads travel documents from a token.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;

using Newtonsoft.Json.Linq;

using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces
{
    public interface IPassengerServiceHelper
    {
        bool ParseAndLoad(JObject content);

        bool ParsePassenger(JObject content);

        string[] GetBagSsrs();

        bool ParseBags(JObject content);

        List<string> ParsePassengerKeysFromPassengers(JObject contentJson);

        List<Passenger> ParsePassengers(JObject contentJson);

        PassengerTravelDocuments ParseTravelDocuments(JToken travelDocumentsJson);
    }
}
