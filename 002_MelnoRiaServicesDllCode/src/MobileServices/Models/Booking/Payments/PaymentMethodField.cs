/*
 * Describes one input field of a payment method and how a value for it is checked: minimum and
 * maximum length, a regular expression, value and required types, and whether the data is kept. It
 * implements IPaymentMethodField, so code written against that interface can use it.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Interfaces;
using Newtonsoft.Json;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Booking.Payments
{
	public class PaymentMethodField : IPaymentMethodField
	{
		public string BookingPaymentField { get; set; }
		public string PaymentMethodFieldCode { get; set; }
		public string Name { get; set; }
		public string Ordinal { get; set; }
		public string PaymentMethodCode { get; set; }
		public string PaymentMethodType { get; set; }
		public bool PersistData { get; set; }
		public string RefundUiState { get; set; }
		public string RequiredType { get; set; }
		public int ValueMaxLength { get; set;  }
		public int ValueMinLength { get; set; }
		public string ValueRegEx { get; set;  }
		public string ValueType { get; set; }
	}
}
