using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Resources
{
    /// <summary>
    /// A market resource: the stations reached from a station.
    /// </summary>
    public class Market
    {
        [SQLite.PrimaryKey, SQLite.AutoIncrement]
        public int MarketId { get; set; }

        [SQLiteNetExtensions.Attributes.ForeignKey(typeof(Station))]
        public string StationCode { get; set; }

        public string IATACode { get; set; }

        /// <summary>
        /// The station the market travels to.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("travelLocationCode")]
        public string Code { get; set; }
    }
}
