/*
 * Applies and removes the booking's promotion code on the server, then reloads the price summary
 * through BookingService so the shown prices include the change. Apply and Remove share the
 * inherited IsRunning guard. The guard is released once the request comes back, before validation
 * and the price reload. ValidatePromoCode has no guard. It checks an employee promo code against a
 * separate endpoint and, on success, writes the results into GoResourceManager's EmployeePromo and
 * into the booking's PromotionCode, which a later Apply then sends.
 */
using System;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ
{
    public class PromotionService : NetworkService, IPromotionService
    {
        private static IPromotionService _instance;
        public static IPromotionService Instance => _instance ?? (_instance = DependencyService.Get<IPromotionService>());

        /// <summary>
        /// Posts the promotion code held in the price summary. On success it refreshes the price
        /// summary, and a failed refresh is returned in place of success.
        /// </summary>
        public virtual async Task<Result> Apply()
        {
            if (IsRunning)
            {
                // A concurrent call returns success and leaves the flag to the running call.
                return new Result { DidSucceed = true };
            }

            IsRunning = true;

            var response = await PostRequest(Urls.BookingPromotion, true,
                                       buildPromotionPayload(BookingManager.Instance.PriceSummary.PromotionCode), false, false);

            // The flag is cleared before validation and the price reload, so those steps run
            // outside the guard.
            IsRunning = false;

            var validateResponse = await ValidateResponse(response, false);

            if (!validateResponse.DidSucceed)
            {
                return validateResponse;
            }

            var responsePrice = await BookingService.Instance.RetrievePriceSummary();
            if (!responsePrice.DidSucceed)
            {
                return responsePrice;
            }

            return new Result { DidSucceed = true };
        }

        /// <summary>
        /// Deletes the booking's promotion and then reloads the price summary, the same way Apply
        /// does.
        /// </summary>
        public virtual async Task<Result> Remove()
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = true };
            }

            IsRunning = true;

            var response = await DeleteRequest(Urls.BookingPromotion,
                                               true,
                                               null,
                                               false,
                                               false);

            IsRunning = false;

            var validateResponse = await ValidateResponse(response, false);

            if (!validateResponse.DidSucceed)
            {
                return validateResponse;
            }

            var responsePrice = await BookingService.Instance.RetrievePriceSummary();
            if (!responsePrice.DidSucceed)
            {
                return responsePrice;
            }

            return new Result { DidSucceed = true };
        }

        private PromotionPayload buildPromotionPayload(string promotionCode)
        {
            return new PromotionPayload()
            {
                PromotionCode = promotionCode
            };
        }

        /// <summary>
        /// Checks an employee promo code against the validation endpoint, sending it as a JSON
        /// object with a single promocode property.
        /// </summary>
        public async Task<Result> ValidatePromoCode(string promocode)
        {
            try
            {
                var response = await PostRequest(Quabevik.MelnoRia.Services.GoConstants.GoUrls.ValidatePromoCode, true, new { promocode }, false, false);

                if(response?.DidSucceed == true)
                {
                    var res = await response.ResponseObject.Content.ReadAsStringAsync();
                    
                    if (res != null)
                    {
                        try
                        {
                            var validateEmployeeResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<MelnoRia.Services.Models.ValidateEmployeeResponse>(res);
                            // When the result says IsSuccess, the employee promo is marked
                            // applied, and the code the server returns (not the entered one)
                            // becomes the booking promotion code.
                            if (validateEmployeeResponse?.ValidateEmployeeResult?.IsSuccess == true)
                            {
                                Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.EmployeePromo.IsPromoApplied = true;
                                Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.EmployeePromo.EmployeePromoCode = promocode;
                                Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.EmployeePromo.BookingPromoCode = validateEmployeeResponse.ValidateEmployeeResult.Promocode;
                                BookingManager.Instance.PriceSummary.PromotionCode = validateEmployeeResponse.ValidateEmployeeResult.Promocode;
                            }
                            // Success is returned whenever the body deserializes, even when
                            // IsSuccess is false. In that case the EmployeePromo state is left as
                            // it was.
                            return new Result { DidSucceed = true };
                        }
                        catch
                        {
                            // A body that can't be deserialized marks the promo as not applied and
                            // reports failure.
                            Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.EmployeePromo.IsPromoApplied = false;
                            return new Result { DidSucceed = false };
                        }
                    }
                }
                else
                {
                    Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.EmployeePromo.IsPromoApplied = false;
                    return new Result { DidSucceed = false, ResponseObject = null, IsNetworkProblem = false };
                }
            }
            catch (Exception ex)
            {
                Quabevik.MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(ex);
            }

            // Reached after a logged exception or a null body. Both mark the promo as not applied
            // and report failure.
            Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.EmployeePromo.IsPromoApplied = false;
            return new Result { DidSucceed = false, ResponseObject = null, IsNetworkProblem = false };
        }
    }
}
