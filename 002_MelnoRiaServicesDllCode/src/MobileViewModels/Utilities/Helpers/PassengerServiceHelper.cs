/*
 * Turns JSON responses whose payload sits under "data" into passenger and baggage models. The
 * parsed passengers go to the shared BookingManager singleton, and the purchased bags go to the
 * AncillaryManager singleton. ParseAndLoad runs passenger parsing and then bag parsing over the
 * same content. The other parse methods hand their results back to the caller instead of storing
 * them. Which SSR codes count as bags comes from the virtual GetBagSsrs, which a subclass can
 * override.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using static MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Constants;

namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers
{
    public class PassengerServiceHelper : BaseHelper, IPassengerServiceHelper
    {
        public bool ParseAndLoad(JObject content)
        {
            // Only the passenger result is returned and ParseBags' result is ignored, so a
            // response without journeys still returns true when the passengers parse.
            var passengerLoaded = ParsePassenger(content);
            ParseBags(content);

            return passengerLoaded;
        }

        public bool ParsePassenger(JObject content)
        {
            var passengersModel = new PassengersModel();

            var contentPassengers = content["data"]["passengers"];

            if (contentPassengers == null)
            {
                return false;
            }

            // Each child is a property keyed per passenger, and First() takes that property's
            // value object, which holds the passenger fields and its travel documents.
            foreach (var passengerParent in contentPassengers.Children())
            {
                var passengerIterator = passengerParent.First();
                var passenger = passengerIterator.ToObject<Passenger>();

                // Travel documents are deserialized one by one and appended to the passenger's
                // TravelDocuments.Items.
                foreach (var travelDocument in passengerIterator["travelDocuments"])
                {
                    passenger.TravelDocuments.Items.Add(travelDocument.ToObject<PassengerTravelDocument>());
                }

                // When the info carries no date of birth, the server's current UTC time is used,
                // so DateOfBirth is never left unset.
                passenger.DateOfBirth = passenger?.Info?.DateOfBirth ?? BookingManager.Instance.ServerInfo.ServerTimeUtc;
                passengersModel.Passengers.Add(passenger);
            }

            // The whole model is replaced. A passengers object with no children therefore stores
            // an empty model and still returns true.
            BookingManager.Instance.PassengersModel = passengersModel;

            return true;
        }

        public virtual string[] GetBagSsrs()
        {
            return BagSSRs.ALLBAGS;
        }

        public virtual bool ParseBags(JObject content)
        {
            var journeys = content["data"]["journeys"];

            if (journeys == null)
            {
                return false;
            }

            var purchasedBags = new List<List<PassengerSsrAvailability>>();

            foreach (var journey in journeys.Children())
            {
                List<PassengerSsrAvailability> legPurchasedBags = new List<PassengerSsrAvailability>();

                // Only the first segment of each journey is read. Each passengerSegment child is a
                // keyed property whose value holds that passenger's ssrs.
                foreach (var passengerSegment in journey["segments"].First()["passengerSegment"].Children())
                {
                    var ssrs = passengerSegment.First()["ssrs"].Children().ToList();

                    // At most one bag SSR is recorded per passenger per journey: the first one
                    // whose code appears in GetBagSsrs(). For example, a passenger holding two bag
                    // SSRs on one journey gets only the first one recorded.
                    var foundSsr = ssrs.Where(ssr => GetBagSsrs().Contains(ssr["ssrCode"].ToString())).ToList().FirstOrDefault();

                    if (foundSsr != null)
                    {
                        legPurchasedBags.Add(new PassengerSsrAvailability
                        {
                            SsrCode = foundSsr["ssrCode"].ToString(),
                            SsrKey = foundSsr["ssrKey"].ToString(),
                            PassengerKey = foundSsr["passengerKey"].ToString()
                        });
                    }
                }

                // The list is added even when it is empty, so index i of purchasedBags always
                // matches the i-th journey.
                purchasedBags.Add(legPurchasedBags);
            }

            AncillaryManager.Instance.PurchasedBags = purchasedBags;
            AncillaryManager.Instance.PreviouslyPurchasedBags = purchasedBags.Clone();

            return true;
        }

        /// <summary>
        /// Parse passenger keys from passengersJson
        /// </summary>
        public List<string> ParsePassengerKeysFromPassengers(JObject contentJson)
        {
            var passengerKeys = new List<string>();

            // ParsePassengers returns an empty list rather than null when "data" is absent.
            var passengers = ParsePassengers(contentJson);

            if (passengers != null)
            {
                foreach (var passenger in passengers)
                {
                    // Passengers without a key are skipped, so the result can be shorter than the
                    // passenger list.
                    if (!string.IsNullOrEmpty(passenger.PassengerKey))
                    {
                        passengerKeys.Add(passenger.PassengerKey);
                    }
                }
            }

            return passengerKeys;
        }

        /// <summary>
        /// Expects "data" to be an object keyed per passenger. The keys are dropped and only the
        /// Passenger values are kept.
        /// </summary>
        public List<Passenger> ParsePassengers(JObject contentJson)
        {
            var passengers = new List<Passenger>();

            var passengersJson = contentJson["data"];

            if (passengersJson != null)
            {
                passengers = passengersJson.ToObject<Dictionary<string, Passenger>>().Values.ToList();
            }

            return passengers;
        }

        /// <summary>
        /// A null token gives null rather than an empty collection. Items that deserialize to null
        /// are skipped. Any exception is reported through GoAppCenter and then rethrown, so the
        /// caller still sees it.
        /// </summary>
        public PassengerTravelDocuments ParseTravelDocuments(JToken travelDocumentsJson)
        {
            if (travelDocumentsJson == null)
            {
                return null;
            }

            var ptd = new PassengerTravelDocuments();

            try
            {
                foreach (var item in travelDocumentsJson)
                {
                    var td = item.ToObject<PassengerTravelDocument>();
                    if (td != null)
                    {
                        ptd.Items.Add(td);
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                throw;
            }

            return ptd;
        }
    }
}
