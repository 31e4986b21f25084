/*
 * Maps a JSON settings document onto GoResourcesSettingsModel, whose eight properties each hold
 * one section, read through Newtonsoft.Json under the names given in the JsonProperty attributes.
 * Sections and lists missing from the JSON stay null, because no property here has an initializer
 * except FestivalEffects.EffectType. GrayApp and ExCountriesTax also carry JsonIgnore fields that
 * the serializer neither fills nor writes, so they keep only values assigned in code.
 * GrayApp.ColorCode turns the hex text in Color into a Xamarin.Forms color on every read.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Services.Models
{
    public class FestivalEffects
    {
        [JsonProperty("Enable")]
        public bool Enable { get; set; }
        [JsonProperty("Start")]
        public DateTime Start { get; set; }
        [JsonProperty("End")]
        public DateTime End { get; set; }
        [JsonProperty("URL")]
        public string URL { get; set; }
        /// <summary>
        /// Defaults to an empty string, so it stays non-null when the JSON has no EffectType key;
        /// an explicit null in the JSON still overwrites it.
        /// </summary>
        [JsonProperty("EffectType")]
        public string EffectType { get; set; } = string.Empty;
    }

    public class GoResourcesSettingsModel
    {
        [JsonProperty("MelnoRiaStoreURLSettings")]
        public MelnoRiaStoreURLSettingsModel MelnoRiaStoreURLSettings { get; set; }
        [JsonProperty("FestivalEffects")]
        public FestivalEffects FestivalEffects { get; set; }
        [JsonProperty("GrayApp")]
        public GrayApp GrayApp { get; set; }
        [JsonProperty("MelnoRiaRestrictedflightSettings")]
        public MelnoRiaRestrictedflightSettings MelnoRiaRestrictedflightSettings { get; set; }
        [JsonProperty("ExCountriesTax")]
        public ExCountriesTax ExCountriesTax { get; set; }
        [JsonProperty("CheckInRestrictions")]
        public CheckInRestrictions CheckInRestrictions { get; set; }
        [JsonProperty("BundleOffers")]
        public BundleOffers BundleOffers { get; set; }
        [JsonProperty("BinPromoCodes")]
        public BinPromoCodes BinPromoCodes { get; set; }
    }

    public class GrayApp
    {
        /// <summary>
        /// These three public fields are JsonIgnore, so deserializing leaves them false and
        /// serializing omits them; they change only when code sets them.
        /// </summary>
        [JsonIgnore]
        public bool IsHomePage;
        [JsonIgnore]
        public bool IsMandatoryPopupShowed;
        [JsonIgnore]
        public bool IsPopupShowed;
        [JsonProperty("Enable")]
        public bool Enable { get; set; }
        [JsonProperty("Color")]
        public string Color { get; set; }
        [JsonProperty("PopupText")]
        public string PopupText { get; set; }
        [JsonProperty("Url")]
        public string Url { get; set; }
        /// <summary>
        /// Computed, not stored: each read calls Color.FromHex on the current Color text, so it
        /// follows any later change to Color.
        /// </summary>
        [JsonIgnore]
        public Xamarin.Forms.Color ColorCode { get { return Xamarin.Forms.Color.FromHex(Color); } }
    }

    public class ExCountriesTax
    {
        /// <summary>
        /// Like the GrayApp flags, these JsonIgnore fields are never filled from JSON and start as
        /// false and null.
        /// </summary>
        [JsonIgnore]
        public bool IsUserSelected;
        [JsonIgnore]
        public string UserSelectedCountryCode;
        [JsonIgnore]
        public string FromStationCountryCode;
        [JsonProperty("Enable")]
        public bool Enable { get; set; }
        [JsonProperty("FromStation")]
        public List<string> FromStation { get; set; }
    }

    public class CheckInRestrictions
    {
        [JsonProperty("CheckinSectors")]
        public List<string> CheckinSectors { get; set; }
        [JsonProperty("BoardingPassSectors")]
        public List<string> BoardingPassSectors { get; set; }
    }

    public class BundleDetails
    {
        [JsonProperty("BundleFare")]
        public string BundleFare { get; set; }
        [JsonProperty("BundleCode")]
        public string BundleCode { get; set; }
    }

    public class BundleOffers
    {
        [JsonProperty("BundleDetailsList")]
        public List<BundleDetails> BundleDetailsList { get; set; }
    }

    public class BinPromoCodes
    {
        [JsonProperty("PromoCodesList")]
        public List<PromoCodesList> PromoCodesList { get; set; }
    }
}
