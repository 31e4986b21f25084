/*
 * Ticket for a passenger, with the ticket number, the infant ticket number, and enum indicator and
 * status codes.
 */
using MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
	public class Ticket
	{
		public string ActionStatusCode { get; set; }
		public string TicketNumber { get; set; }
		public string InfantTicketNumber { get; set; }
		public TicketIndicatorCode TicketIndicator { get; set; }
		public TicketStatusCode TicketStatus { get; set; }
		public string PassengerKey { get; set; }
	}
}
