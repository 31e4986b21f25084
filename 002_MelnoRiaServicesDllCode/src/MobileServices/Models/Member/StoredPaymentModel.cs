/*
 * StoredPaymentModel wraps a PersonFormsOfPayment. StoredPaymentUpdateItem carries the fields of
 * one stored payment to change: account name and number, expiration string, method code and type,
 * key, and a default flag.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Member
{
    public class StoredPaymentModel
    {
        public PersonFormsOfPayment PersonFormsOfPayment { get; set; }
    }

	public class StoredPaymentUpdateItem
	{
		public string AccountName { get; set; }
		public string AccountNumber { get; set; }
		public bool Default { get; set; }
		public string Expiration { get; set; }
		public string PaymentMethodCode { get; set; }
		public PaymentMethodType PaymentMethodType { get; set; }
		public string Key { get; set; }
	}
}
