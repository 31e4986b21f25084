/*
 * Parses payment JSON responses with the payload under "data" and stores the results on the
 * BookingManager singleton, namely the payment fee and the usable payment methods.
 * ParseLastPaymentMade returns the newest recorded payment to the caller instead of storing it.
 * When required data is missing, the methods return false and leave the stored value as it was.
 * The two ParseAndLoad methods only forward to the matching parse method.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking;
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.Payments;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;

namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers
{
    public class PaymentServiceHelper : BaseHelper
    {
        public bool ParseAndLoadPaymentMethods(JObject content)
        {
            return ParsePaymentMethods(content);
        }

        public static bool ParseAndLoadFee(JObject content)
        {
            return ParsePaymentFee(content);
        }

        public static bool ParsePaymentFee(JObject content)
        {

            var contentJson = content["data"];
            var paymentFee = new PaymentFee();

            Decimal feeAmount;
            // If the text does not parse, TryParse sets feeAmount to zero and FeeAmount keeps its
            // default.
            if (Decimal.TryParse(contentJson["feeAmount"].ToString(), out feeAmount))
            {
                paymentFee.FeeAmount = feeAmount;
            }

            var passengerFees = contentJson["passengerFees"].ToObject<System.Collections.Generic.List<PassengerFee>>();

            paymentFee.PassengerFees = passengerFees;
            // The currency and fee code come from the first service charge of the first passenger
            // fee, and the key comes from the first passenger fee. With an empty passengerFees
            // list all three are null, so the check below returns false.
            paymentFee.CurrencyCode = paymentFee.PassengerFees?.FirstOrDefault()?.ServiceCharges?.FirstOrDefault()?.CurrencyCode;
            paymentFee.FeeCode = paymentFee.PassengerFees?.FirstOrDefault()?.ServiceCharges?.FirstOrDefault()?.Code;
            paymentFee.FeeKey = paymentFee.PassengerFees?.FirstOrDefault()?.Key;


            // The fee is stored only when its code, key and currency are all present.
            if (string.IsNullOrEmpty(paymentFee.FeeCode) || feeAmount.Equals(Decimal.MinValue) || string.IsNullOrEmpty(paymentFee.FeeKey) || string.IsNullOrEmpty(paymentFee.CurrencyCode))
            {
                return false;
            }

            BookingManager.Instance.PaymentFee = paymentFee;
            return true;
        }

        private static bool ParsePaymentFactory(JObject content)
        {
            // Top-level properties are scanned until the one named "paymentFactory" is found. The
            // method stops at that first match, and false means no such property exists.
            foreach (var jToken in content)
            {
                if (jToken.Key == "paymentFactory")
                {
                    var paymentFactoryModel = new PaymentFactoryModel();
                    paymentFactoryModel.ActiveOnly = jToken.Value["activeOnly"].ToObject<bool>();
                    paymentFactoryModel.InRefundState = jToken.Value["inRefundState"].ToObject<bool>();

                    foreach (var paymentMethod in jToken.Value["paymentMethods"])
                    {
                        // Each payment method is a keyed property, and only its value is kept.
                        var pm = ((JProperty)paymentMethod).Value.ToObject<PaymentMethod>();
                        paymentFactoryModel.PaymentMethods.Add(pm);
                    }
                    BookingManager.Instance.PaymentFactoryModel = paymentFactoryModel;
                    return true;
                }
            }
            return false;
        }

        public static bool ParsePaymentMethods(JObject contentJson)
        {
            var contentData = contentJson["data"];
            var paymentFactoryModel = new PaymentFactoryModel();

            if (contentData != null)
            {
                foreach (var paymentMethodKvp in contentData.ToObject<System.Collections.Generic.Dictionary<string, PaymentMethod>>())
                {
                    // A method is kept only if it is allowed and its type, cast to
                    // PaymentMethodType, is in Constants.SupportedPaymentMethodTypes. An empty
                    // "data" object stores an empty model and returns true.
                    if (paymentMethodKvp.Value.Allowed && Constants.SupportedPaymentMethodTypes.Contains((PaymentMethodType)paymentMethodKvp.Value.PaymentMethodType))
                    {
                        paymentFactoryModel.PaymentMethods.Add(paymentMethodKvp.Value);
                    }
                }
                BookingManager.Instance.PaymentFactoryModel = paymentFactoryModel;
                return true;
            }
            return false;
        }

        public static PaymentOnBooking ParseLastPaymentMade(JObject content)
        {
            // Payments are sorted by CreatedDate from newest to oldest and the first is taken. An
            // empty array gives null.
            return content["data"].ToObject<System.Collections.Generic.List<PaymentOnBooking>>()?.OrderByDescending(payment => payment.CreatedDate).FirstOrDefault();
        }
    }
}
