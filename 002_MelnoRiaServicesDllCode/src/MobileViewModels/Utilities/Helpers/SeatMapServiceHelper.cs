/*
 * Converts seat-map JSON into SeatMap and PassengerSeat models and adds them to
 * AncillaryManager.Instance. ParseAndLoad forwards to ParseSeatMap, which builds one SeatMap per
 * element of "data" and tags each with the segment and journey keys supplied by the caller.
 * ParseSeatMapSellResponse and ParseAndLoadPaxSeats handle sell responses and earlier assigned
 * seats. Unlike ResourceServiceHelper, these methods report exceptions and then return false or an
 * empty list instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.Helpers;

namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers
{
    public class SeatMapServiceHelper : BaseHelper
    {
        public SeatMapServiceHelper()
        {

        }

        public bool ParseAndLoad(JObject content, string segmentSellKey, string journeySellKey)
        {
            return ParseSeatMap(content, segmentSellKey, journeySellKey);
        }

        /// <summary>
        /// Any of seatMap, fees or ssrLookup may be absent from an element, and its property is
        /// then left null. A missing "data" makes the foreach throw, so the method returns false.
        /// </summary>
        private bool ParseSeatMap(JObject content, string segmentSellKey, string journeySellKey)
        {   
            try
            {

                var seatMaps = new List<SeatMap>();
                var items = content["data"];
                foreach (var item in items)
                {
                    var seatMap = new SeatMap();
                    var seatMapDetail = item["seatMap"];
                    SeatMapDetail seatMapDetailObject = null;
                    if (seatMapDetail != null)
                    {
                        seatMapDetailObject = seatMapDetail.ToObject<SeatMapDetail>();
                    }

                    Dictionary<string, PassengerSeatGroupInfo> feesObject = null;
                    var fees = item["fees"];
                    if (fees != null)
                    {
                        feesObject = fees.ToObject<Dictionary<string, PassengerSeatGroupInfo>>();
                    }

                    Dictionary<string, SsrObject> ssrLoopupObject = null;
                    var ssrLoopup = item["ssrLookup"];
                    if (ssrLoopup != null)
                    {
                        ssrLoopupObject = ssrLoopup.ToObject<Dictionary<string, SsrObject>>();
                    }

                    seatMap.SeatMapDetail = seatMapDetailObject;
                    seatMap.Fees = feesObject;
                    seatMap.SsrLookup = ssrLoopupObject;

                    seatMap.JourneyKey = journeySellKey;
                    seatMap.SegmentSellKey = segmentSellKey;
                    seatMaps.Add(seatMap);
                }

                // Added only after every element has converted, so a failure partway through
                // leaves SeatMaps unchanged. Repeated calls accumulate rather than replace.
                AncillaryManager.Instance.SeatMaps.AddRange(seatMaps);
                return true;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                return false;
            }
        }

        /// <summary>
        /// Returns true whether or not an "assignedSeats" property is present at the top level. It
        /// returns false only when conversion throws.
        /// </summary>
        public bool ParseSeatMapSellResponse(JObject content)
        {
            try
            {
                foreach (var prop in content)
                {
                    if (prop.Key == "assignedSeats")
                    {
                        var assignedSeats = prop.Value.ToObject<Models.AssignedSeats>();
                        assignedSeats = ParseSegments(prop.Value, assignedSeats);
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Replaces each journey's Segments by converting the raw segments token at the same index.
        /// For example, two raw journeys fill Items[0] and Items[1]. Fewer deserialized journey
        /// items than raw ones makes the indexer throw.
        /// </summary>
        private Models.AssignedSeats ParseSegments(Newtonsoft.Json.Linq.JToken tokenValue, Models.AssignedSeats assignedSeats)
        {
            var journeysItems = tokenValue["journeys"]["items"];
            for (var x = 0; x < journeysItems.Count(); x++)
            {
                var segments = journeysItems[x]["segments"];
                assignedSeats.Journeys.Items[x].Segments = segments.ToObject<Models.Segments>();
            }

            return assignedSeats;
        }

        /// <summary>
        /// Only a non-empty list is passed to AddToPreviouslyAssignedSeats. A missing "data" throws
        /// and yields an empty list, while an explicit JSON null converts to, and returns, null.
        /// </summary>
        public List<PassengerSeat> ParseAndLoadPaxSeats(JObject content)
        {
            try
            {
                var passengerseats = content["data"].ToObject<List<PassengerSeat>>();
                if (passengerseats != null && passengerseats.Count > 0)
                    AncillaryManager.Instance.AddToPreviouslyAssignedSeats(passengerseats);
                return passengerseats;
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                return new List<PassengerSeat>();
            }
        }

    }

    
}
