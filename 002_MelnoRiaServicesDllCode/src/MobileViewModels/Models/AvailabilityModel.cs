/*
 * Holds flight availability results: a list of trips, which the constructor starts empty, the
 * booking currency read from currencyCode, and low-fare items read from the JSON key
 * lowFareDateMarkets.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    public class AvailabilityModel
    {
        public AvailabilityModel()
        {
            
            Trips = new List<Trip>();
        }

        public List<Trip> Trips { get; set; }
        [JsonProperty("currencyCode")]
        public string BookingCurrencyCode { get; set; }

        /// <summary>
        /// This is a list of lists, so the JSON value is an array of arrays.
        /// </summary>
        [JsonProperty("lowFareDateMarkets")]
        public List<List<LowFareItem>> LowFareAvailability { get; set; }

        //convenince property.
        public DateTime SelectedOutboundDate { get; set; }

    }
}
