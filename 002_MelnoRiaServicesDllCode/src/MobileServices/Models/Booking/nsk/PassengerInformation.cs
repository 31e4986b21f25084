/*
 * Personal details of a passenger. Gender, birth date and family number are nullable, so a missing
 * value stays null instead of taking a default.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using System;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk
{
	public class PassengerInformation
	{
		public string Nationality { get; set; }
		public string ResidentCountry { get; set; }
		public Gender? Gender { get; set; }
		public DateTime? DateOfBirth { get; set; }
		public short? FamilyNumber { get; set; }
	}
}
