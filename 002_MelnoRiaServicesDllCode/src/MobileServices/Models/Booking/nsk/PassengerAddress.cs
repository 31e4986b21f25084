/*
 * Company name, phone, station code and APIS address status for one of a passenger's addresses.
 */
using MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
	public class PassengerAddress
	{
		public string CompanyName { get; set; }
		public string Phone { get; set; }
		public string StationCode { get; set; }
		public ApisAddressStatus Status { get; set; }
	}
}
