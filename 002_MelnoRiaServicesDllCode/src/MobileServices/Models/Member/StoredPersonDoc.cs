/*
 * Travel document stored for a member and shaped for JSON, with number, type code, issuing
 * country, issue and expiry dates, birth country, nationality and a default flag. The properties
 * marked Obsolete raise a compiler warning wherever code uses them.
 */
using Newtonsoft.Json;
using SQLiteNetExtensions.Attributes;
using System;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
	public class StoredPersonDoc
	{
		public string BirthCountry { get; set; }
		public bool Default { get; set; }
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		[Obsolete("This property is no longer a part of the object")]
		public DateTime DOB { get; set; }
		/// <summary>
		/// Serialized as number, while DocTypeCode below is serialized as documentTypeCode.
		/// </summary>
		[JsonProperty(PropertyName = "number")]
		public string DocNumber { get; set; }
		[JsonProperty(PropertyName = "documentTypeCode")]
		public string DocTypeCode { get; set; }
		[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
		public DateTime ExpirationDate { get; set; }
		[Obsolete("This property is no longer a part of the object")]
		public string Gender { get; set; }
		public string IssuedByCode { get; set; }
		public DateTime IssuedDate { get; set; }
		public string Nationality { get; set; }
		/// <summary>
		/// Links each document to a StoredMemberProfile, the relation behind that profile's
		/// TravelDocuments list.
		/// </summary>
		[ForeignKey(typeof(StoredMemberProfile))]
		[Obsolete("This property is no longer a part of the object")]
		public long PersonID { get; set; }
		[Obsolete("This property is no longer a part of the object")]
		public string FirstName { get; set; }
		[Obsolete("This property is no longer a part of the object")]
		public string LastName { get; set; }
		[Obsolete("This property is no longer a part of the object")]
		public string Title { get; set; }
		/// <summary>
		/// Read from and written to JSON as personTravelDocumentKey, and left out of the output
		/// when null.
		/// </summary>
		[JsonProperty(PropertyName = "personTravelDocumentKey", NullValueHandling = NullValueHandling.Ignore)]
		public string Key { get; set; }
	}
}
