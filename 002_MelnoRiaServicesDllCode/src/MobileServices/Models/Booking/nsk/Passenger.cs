/*
 * Passenger on a booking as exchanged in JSON, with fees, travel documents, infant, bags, name,
 * program, personal information and addresses. Charges flattens the service charges of the fees
 * and treats a null fee list, or a fee whose charge list is null, as empty, so it never returns
 * null. ToMemberBookingPax turns the passenger into the member-side pax record for a given record
 * locator. ToPassenger builds a reduced passenger that holds only the key and name.
 */
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
    public class Passenger
    {
        public string PassengerKey { get; set; }
        /// <summary>
        /// This property is internal and has no attribute, so by default Newtonsoft.Json neither
        /// writes nor reads it.
        /// </summary>
        internal long? PassengerId { get; set; }
        public IEnumerable<PassengerFee> Fees { get; set; }
        /// <summary>
        /// The service charges of all the passenger's fees.
        /// </summary>
        [JsonIgnore]
        public IEnumerable<Models.ServiceCharge> Charges => Fees?.SelectMany(f => f.ServiceCharges ?? new List<Models.ServiceCharge>()) ?? Enumerable.Empty<Models.ServiceCharge>();
        /// <summary>
        /// Exposed in JSON as passengerTypeCode and left out of the output when null.
        /// </summary>
        [JsonProperty(PropertyName = "passengerTypeCode", NullValueHandling = NullValueHandling.Ignore)]
        public string TypeCode { get; set; }
        public IEnumerable<PassengerTravelDocument> TravelDocuments { get; set; }
        public PassengerInfant Infant { get; set; }
        public IEnumerable<PassengerBag> Bags { get; set; }
        public string CustomerNumber { get; set; }
        public Name Name { get; set; }
        public string DiscountCode { get; set; }
		public PassengerProgram Program { get; set; }
		public PassengerInformation Info { get; set; }
		public ICollection<PassengerAddress> Addresses { get; set; }

		/// <summary>
		/// Name must be set, because its parts are read without null checks. MemberPaxID joins the
		/// locator and the key, so locator ABC123 with key K1 gives ABC123K1.
		/// </summary>
		public Models.Member.MemberBookingPax ToMemberBookingPax(string recordLocator)
		{
			var retPax = new Models.Member.MemberBookingPax
			{
				RecordLocator = recordLocator,
				FirstName = Name.First,
				LastName = Name.Last,
				MiddleName = Name.Middle,
				Title = Name.Title,
				PaxKey = PassengerKey,
				MemberPaxID = recordLocator + PassengerKey
			};

			// An infant record is added only when Infant exists, and its name parts can still be
			// null.
			if (Infant != null)
			{
				retPax.Infant = new MemberBookingPaxInfant
				{
					FirstName = this.Infant?.Name?.First,
					LastName = this.Infant?.Name?.Last
				};
			}

			return retPax;
		}

		/// <summary>
		/// Only PassengerKey and Name are set, so fees, documents, bags and every other property
		/// stay null.
		/// </summary>
		public Passenger ToPassenger()
		{
			return new Passenger
			{
				PassengerKey = this.PassengerKey,
				Name = this.Name
			};
		}
	}
}
