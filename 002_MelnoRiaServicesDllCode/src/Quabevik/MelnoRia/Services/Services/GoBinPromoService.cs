/*
 * Checks promo codes and payment rules against a remote service and records the answers in shared
 * singletons. Each method builds a URL from GoConstants.GoUrls, often filled with values read from
 * BookingManager, sends it with the inherited PostRequest, parses the body as JSON and takes its
 * "data" node. Most methods copy that node, or fields of it, into GoBinPromoManager or
 * GoResourceManager, so callers can read the outcome from those managers as well as from the
 * returned Result. Exceptions thrown inside the try blocks are sent to GoAppCenter and returned as
 * a failed Result carrying the message.
 */
using System.Net.Http;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Interfaces;
using Quabevik.MelnoRia.Services.Interfaces;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Models;

namespace Quabevik.MelnoRia.Services.Services
{
    public class GoBinPromoService : NetworkService, IBinPromoService, INetworkService
    {

        public async Task<Result> IsPromoAllowed()
        {
            try
            {                
                // Reads the discount code and the origin station's currency and culture from the
                // current booking, so a booking with a selected origin station is needed; a null
                // anywhere on that path throws and ends in the catch.
                var promoResult = await PostRequest(string.Format(GoConstants.GoUrls.IsPromoCodeAllowed, BookingManager.Instance.Booking.
                       DiscountCode, BookingManager.Instance.Booking.SelectedOriginStation.CurrencyCode,
                       BookingManager.Instance.Booking.SelectedOriginStation.CultureCode), true);
                // Content is read only when the response object and its content are present and
                // the call reported success; otherwise the call's own error message is passed on.
                if (promoResult?.ResponseObject?.Content != null && promoResult.DidSucceed)
                {                    
                    var data = JObject.Parse(await promoResult?.ResponseObject?.Content?.ReadAsStringAsync())["data"];                   
                    // Only returns the data node; unlike the other methods it stores nothing in a
                    // manager.
                    return new Result() { DidSucceed = true, ResponseObject = data };
                }
                else
                    return new Result() { DidSucceed = false, ErrorMessage = promoResult.ErrorMessage };


            }
            catch(System.Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result() { DidSucceed = false, ErrorMessage = ex.Message};
            }
        }

        public async Task<Result> ApplyPromoAllowed()
        {
            try
            {
                // Uses the same endpoint as IsPromoAllowed but with the promotion code from the
                // price summary instead of the booking's discount code.
                var promoResult = await PostRequest(string.Format(GoConstants.GoUrls.IsPromoCodeAllowed, BookingManager.Instance.PriceSummary.PromotionCode, 
                    BookingManager.Instance.Booking.SelectedOriginStation.CurrencyCode,
                    BookingManager.Instance.Booking.SelectedOriginStation.CultureCode), true);
                if (promoResult?.ResponseObject?.Content != null && promoResult.DidSucceed)
                {
                    var data = JObject.Parse(await promoResult?.ResponseObject?.Content?.ReadAsStringAsync())["data"];
                    // The explicit bool cast throws when data is missing or not a boolean, sending
                    // control to the catch below.
                    GoResourceManager.GoInstance.IsApplyPromoAllowed = (bool)data;
                    return new Result() { DidSucceed = true, ResponseObject = data };
                }
                else
                    return new Result() { DidSucceed = false, ErrorMessage = promoResult.ErrorMessage };
            }
            catch (System.Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                // On any exception the flag is set to true, so a failed check leaves promo
                // application allowed; a failed response without an exception leaves the flag as
                // it was.
                GoResourceManager.GoInstance.IsApplyPromoAllowed = true;
                return new Result() { DidSucceed = false, ErrorMessage = ex.Message };
            }
        }

        public async Task<Result> TrackPromoCode(TrackPromoPayload payload)
        {
            try
            {
                var promoResult = await PostRequest(GoConstants.GoUrls.TrackPromoCode, true, payload);
                if (promoResult?.ResponseObject?.Content != null && promoResult.DidSucceed)
                {
                    var data = JObject.Parse(await promoResult?.ResponseObject?.Content?.ReadAsStringAsync())["data"];
                    // Keeps the returned data as text in TrackPromoId; a missing data node makes
                    // ToString throw and the call fails through the catch.
                    GoBinPromoManager.Instance.TrackPromoId = data.ToString();
                    return new Result() { DidSucceed = true, ResponseObject = data };
                }
                else
                    return new Result() { DidSucceed = false, ErrorMessage = promoResult.ErrorMessage };


            }
            catch (System.Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result() { DidSucceed = false, ErrorMessage = ex.Message };
            }
        }

        public async Task<Result> ExitPromoAllowed()
        {
            try
            {
                var promoResult = await PostRequest(GoConstants.GoUrls.ExitPromoAllowed, true);
                if (promoResult?.ResponseObject?.Content != null && promoResult.DidSucceed)
                {
                    var data = JObject.Parse(await promoResult?.ResponseObject?.Content?.ReadAsStringAsync())["data"];
                    // The flag is only updated when a data node is present; otherwise it keeps its
                    // previous value, though the result still reports success.
                    if (data != null)
                    {
                        GoBinPromoManager.Instance.IsExitPromoAllowed = (bool)data;
                    }

                    return new Result() { DidSucceed = true, ResponseObject = data };
                }
                else
                    return new Result() { DidSucceed = false, ErrorMessage = promoResult.ErrorMessage };


            }
            catch (System.Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result() { DidSucceed = false, ErrorMessage = ex.Message };
            }
        }

        public async Task<Result> IsPromoCodePaymentAllowed(string account, string paymentcode)
        {
            try
            {
                // The account and payment code are formatted straight into the URL, so their order
                // must match the placeholders in the IsPromoCodePaymentAllowed template.
                var promoResult = await PostRequest(string.Format(GoConstants.GoUrls.IsPromoCodePaymentAllowed, account, paymentcode), true);
                if (promoResult?.ResponseObject?.Content != null && promoResult.DidSucceed)
                {
                    var data = JObject.Parse(await promoResult?.ResponseObject?.Content?.ReadAsStringAsync())["data"];
                    // Expects data to be an object with IsSuccess and Message fields; the outcome
                    // and its message are stored in GoBinPromoManager.
                    GoBinPromoManager.Instance.IsPaymentAllowed = (bool)data["IsSuccess"];
                    GoBinPromoManager.Instance.PaymentError = (string)data["Message"];
                    return new Result() { DidSucceed = true, ResponseObject = data };
                }
                else
                    return new Result() { DidSucceed = false, ErrorMessage = promoResult.ErrorMessage };


            }
            catch (System.Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result() { DidSucceed = false, ErrorMessage = ex.Message };
            }
        }

        public async Task<Result> GetAllowedPaymentTypes()
        {
            try
            {
                var promoResult = await PostRequest(GoConstants.GoUrls.GetAllowedPaymentTypes, true);
                if (promoResult?.ResponseObject?.Content != null && promoResult.DidSucceed)
                {
                    var data = JObject.Parse(await promoResult?.ResponseObject?.Content?.ReadAsStringAsync())["data"];
                    if (data != null)
                    {
                        // The data node is turned back into text and deserialised as a list of
                        // strings, so it must be a JSON array of strings.
                        GoBinPromoManager.Instance.AllowedGateways = JsonConvert.DeserializeObject<List<string>>(data.ToString());
                    }
                    return new Result() { DidSucceed = true, ResponseObject = data };
                }
                else
                    return new Result() { DidSucceed = false, ErrorMessage = promoResult.ErrorMessage };


            }
            catch (System.Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result() { DidSucceed = false, ErrorMessage = ex.Message };
            }
        }
        

        public async Task<Result> IsCardRestrictedPromoCode(string promocode)
        {
            try
            {
                var promoResult = await PostRequest(string.Format(GoConstants.GoUrls.IsCardRestrictedPromoCode, promocode), true);                                                                
                if (promoResult?.ResponseObject?.Content != null && promoResult.DidSucceed)
                {
                    var data = JObject.Parse(await promoResult?.ResponseObject?.Content?.ReadAsStringAsync())["data"];
                    // Same IsSuccess and Message shape as IsPromoCodePaymentAllowed, but guarded
                    // so a missing data node leaves the restriction state unchanged.
                    if (data != null)
                    {
                        GoBinPromoManager.Instance.IsCardRestrictedPromo = (bool)data["IsSuccess"];
                        GoBinPromoManager.Instance.CardRestrictionMessage = (string)data["Message"];
                    }


                    return new Result() { DidSucceed = true, ResponseObject = data };
                }
                else
                    return new Result() { DidSucceed = false, ErrorMessage = promoResult.ErrorMessage };


            }
            catch (System.Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result() { DidSucceed = false, ErrorMessage = ex.Message };
            }
        }
    }
}
