/*
 * A passenger's bag, with its status code, type, station, the carrier it is tagged to, and an
 * optional tag date.
 */
using Newtonsoft.Json;
using System;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
	public class PassengerBag
	{
		public string ActionStatusCode { get; set; }
		/// <summary>
		/// Read from and written to JSON as BaggageKey, and left out of the output when null.
		/// </summary>
		[JsonProperty(PropertyName = "BaggageKey", NullValueHandling = NullValueHandling.Ignore)]
		public string Key { get; set; }
		public string Type { get; set; }
		public DateTime? OsTagDate { get; set; }
		public string StationCode { get; set; }
		public string TaggedToCarrierCode { get; set; }
	}
}
