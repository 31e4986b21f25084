/*
 * Member profile stored in a local SQLite database through SQLite-net attributes, holding name,
 * contact, address, birth date, title, forms of payment and travel documents. SQLiteNetExtensions
 * relations link Title and the two lists, so reads and writes done with children follow those
 * links. ToPerson builds a Person for the API from the stored fields.
 */
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using SQLite;
using SQLiteNetExtensions.Attributes;
using System;
using System.Collections.Generic;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
	// Based on Person ==> MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models.Person
	public class StoredMemberProfile
	{
		/// <summary>
		/// PersonID is the table key, so the table holds one row per PersonID.
		/// </summary>
		[PrimaryKey]
		public string PersonID { get; set; }
		public string AuthorizationKey { get; set; }
		public string DaysToLive { get; set; }
		public DateTime ValidFromDate { get; set; }
		/// <summary>
		/// Holds the key of the linked Title row, from which the Title property below is filled.
		/// </summary>
		[ForeignKey(typeof(Title))]
		public string TitleKey { get; set; }
		/// <summary>
		/// CascadeRead loads Title when the profile is read with children, but saving the profile
		/// does not save the Title.
		/// </summary>
		[OneToOne(CascadeOperations = CascadeOperation.CascadeRead)]
		public Title Title { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string CustomerNumber { get; set; }
		public string EmailAddress { get; set; }

		public string AddressLine1 { get; set; }
		public string AddressLine2 { get; set; }
		public string AddressLine3 { get; set; }
		public string City { get; set; }
		public string CountryCode { get; set; }
		public string CountryProvinceState { get; set; }
		public string PostalCode { get; set; }
		public string ProvinceState { get; set; }

		public DateTime DOB { get; set; }

		/// <summary>
		/// CascadeOperation.All makes inserts, reads and deletes done with children also apply to
		/// these payment rows, and the same holds for TravelDocuments below.
		/// </summary>
		[OneToMany(CascadeOperations = CascadeOperation.All)]
		public List<PersonFOP> FormsOfPayment { get; set; }

		[OneToMany(CascadeOperations = CascadeOperation.All)]
		public List<StoredPersonDoc> TravelDocuments { get; set; }

		public DateTime LastUserLogin { get; set; }

		/// <summary>
		/// The one email address fills both the personal and the work email, and a null Title
		/// becomes an empty string. Province and state, customer number, payments and documents are
		/// not carried over.
		/// </summary>
		public Person ToPerson()
		{
			return new Person
			{
				PersonalEmailAddress = new PersonEmailAddress { EmailAddress = EmailAddress },
				WorkEmailAddress = new PersonEmailAddress { EmailAddress = EmailAddress },
				ResidentCountry = CountryCode,
				Name = new PersonNameInfo
				{
					Name = new PersonName { FirstName = FirstName, LastName = LastName, Title = Title == null ? "" : Title.TitleKey }
				},
				HomeAddress = new AddressItem
				{
					Address = new Address
					{
						AddressLine1 = AddressLine1,
						AddressLine2 = AddressLine2,
						AddressLine3 = AddressLine3,
						City = City,
						PostalCode = PostalCode,
						CountryCode = CountryCode
					}
				},
				DateOfBirth = this.DOB
			};
		}
	}
}
