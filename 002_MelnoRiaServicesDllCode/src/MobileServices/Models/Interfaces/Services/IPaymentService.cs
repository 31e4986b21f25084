/*
 * Payment steps for a booking: reading the payment model, building an external payment payload
 * from it, submitting the contact and the payment, fetching payment methods and type fees, and
 * refunding.
 */
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads;
using System.Threading.Tasks;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services
{
    public interface IPaymentService : INetworkService
    {
        /// <summary>
        /// isStoredPayment defaults to false, and SubmitPayment takes the same optional flag.
        /// </summary>
        ExternalPaymentPayload BuildBookingExternalPaymentPayload(Payment bookingPaymentModel, bool isStoredPayment = false);

        Payment GetBookingPaymentModel();

        Task<Result> GetPaymentTypeFee();

        Task<Result> RetrievePaymentMethods();

        Task<Result> SubmitBookingContact(bool updateExisting = false);

        Task<Result> SubmitPayment(bool IsStoredPayment = false);

        Task<Result> VerifyPrimaryContactExists();

        Task<Result> RefundBookingPayment(PaymentRefundRequest paymentRefundPayload);
    }
}
