/*
 * Wraps a set of backend HTTP endpoints: recent searches, location by IP, saved phone numbers,
 * currency conversion and rounding, experience and SIM logs, UPI address checks and payment
 * status, station aliases, the Lazy Pay steps, past-booking change settings and PNR credit OTPs.
 * Each method builds a URL from a GoUrls template with string.Format and calls GetRequest,
 * PostRequest or DeleteRequest. It then checks DidSucceed and turns the response body into a
 * Result, a typed model or a raw string or stream. Exceptions are reported through
 * GoAppCenter.Instance.SendException and become a failed Result or null. The types chain the Lazy
 * Pay calls: LazyPayPaymentInitiate returns the LazyPayOTP that MakePayment takes.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.GoConstants;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using static MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Urls;

namespace Quabevik.MelnoRia.Services.Services
{
    public partial class GoResourceService : ResourceService, IGoResourceService
    {

        #region "GoStar Recent Search Model"
        /// <summary>
        /// MobileNumber and EmailId fill the GetGoStarRecentSearches template in that order. The
        /// body is read as a JSON array of GoStarRecentSearchResponse on both branches, so
        /// DidSucceed only reports whether the request succeeded. Any exception from the request or
        /// from parsing ends in the catch, which returns no payload.
        /// </summary>
        public async Task<Result> GetGoStarRecentSearches(string MobileNumber, string EmailId)
        {
            try
            {
                // string.Format renders a null argument as an empty string, so a null MobileNumber
                // leaves that URL segment empty rather than throwing.
                var getFlightResponse = await GetRequest(string.Format(GoUrls.GetGoStarRecentSearches, MobileNumber, EmailId), true, null, false);
                if (getFlightResponse?.DidSucceed == true)
                {
                    return new Result
                    {
                        DidSucceed = true,
                        ResponseObject = JsonConvert.DeserializeObject<List<GoStarRecentSearchResponse>>(getFlightResponse.ResponseObject.Content.ReadAsStringAsync().Result)
                    };
                }
                else
                {
                    // The failure body goes through the same list deserialization. An error body
                    // of "[]" gives an empty list with DidSucceed false. A body that is not a JSON
                    // array throws and ends in the catch.
                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = JsonConvert.DeserializeObject<List<GoStarRecentSearchResponse>>(getFlightResponse.ResponseObject.Content.ReadAsStringAsync().Result)
                    };
                }
            }
            catch (Exception ex)
            {
                // The exception is reported first and then turned into a failed Result, so callers
                // never see it thrown.
                GoAppCenter.Instance.SendException(ex);
                return new Result
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }

        /// <summary>
        /// The model is sent with the DELETE request. The returned Result carries only DidSucceed
        /// and no response content.
        /// </summary>
        public async Task<Result> DeleteGoStarRecentSearche(GoStarRecentSearchesModel model)
        {
            try
            {
                Result<HttpResponseMessage> DeleteRecentResponse = await this.DeleteRequest(GoUrls.DeleteGoStarRecentSearches, true, model, true, true);
                if (DeleteRecentResponse?.DidSucceed == true)
                {
                    return new Result
                    {
                        DidSucceed = true
                    };
                }
                else
                {
                    return new Result
                    {
                        DidSucceed = false
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }
        #endregion

        #region Get Location Information using Ip Address

        /// <summary>
        /// Get Location Information using Ip Address
        /// </summary>
        public async Task<Result> GetLocationInfoByIP(string ipAddress)
        {
            // ipAddress is substituted into the GetLocationbyIp template, and GetRequest is called
            // with just the URL.
            try
            {
                var getLocationInfo = await this.GetRequest(string.Format(GoUrls.GetLocationbyIp, ipAddress));
                if (getLocationInfo?.DidSucceed == true)
                {
                    // The body is parsed into IPDetailsResponseModel. A body of literal JSON null
                    // gives a null ResponseObject on this branch.
                    return new Result
                    {
                        DidSucceed = true,
                        ResponseObject = JsonConvert.DeserializeObject<IPDetailsResponseModel>(getLocationInfo.ResponseObject.Content.ReadAsStringAsync().Result)
                    };
                }
                else
                {
                    return new Result
                    {
                        DidSucceed = true,
                        ResponseObject = null
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                {
                    return new Result
                    {
                        DidSucceed = true,
                        ResponseObject = null
                    };
                }
            }

        }

        #endregion

        #region "Get Work Number and Preferences"

        /// <summary>
        /// The list starts empty and is replaced only when the response has a "data" token. A
        /// failed request or a missing "data" key therefore still returns DidSucceed true with an
        /// empty list. Only an exception gives DidSucceed false with a null list.
        /// SetemergencyNumber posts to the same PersonPhoneNumbersUrl that this method reads.
        /// </summary>
        public async Task<Result<List<PhoneNumber>>> GetWorkPhoneNumber()
        {
            try
            {
                List<PhoneNumber> PhoneNumberslist = new List<PhoneNumber>();
                Result<HttpResponseMessage> EmergencyNumbers = await GetRequest(GoUrls.PersonPhoneNumbersUrl, true, null, true);
                if (EmergencyNumbers?.DidSucceed == true)
                {
                    // The body must be a JSON object such as {"data":[...]}. JObject.Parse throws
                    // on a top-level array or invalid JSON, and that exception is handled by the
                    // catch.
                    var payload = JObject.Parse(EmergencyNumbers.ResponseObject.Content.ReadAsStringAsync().Result)?["data"];
                    if (payload != null)
                        PhoneNumberslist = payload.ToObject<List<PhoneNumber>>();
                }
                return new Result<List<PhoneNumber>>
                {
                    DidSucceed = true,
                    ResponseObject = PhoneNumberslist
                };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result<List<PhoneNumber>>
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }

        /// <summary>
        /// The model is posted to PersonPhoneNumbersUrl, the same URL GetWorkPhoneNumber reads
        /// from. A later GetWorkPhoneNumber call reads back the numbers from that endpoint.
        /// </summary>
        public async Task<Result> SetemergencyNumber(SavePhoneNumberModel payloadmodel)
        {
            try
            {
                Result<HttpResponseMessage> GetresetResponse = await this.PostRequest(GoUrls.PersonPhoneNumbersUrl, true, payloadmodel);
                if (GetresetResponse?.DidSucceed == true)
                {
                    // ResponseObject here is the response content as a Stream, not a parsed model
                    // or string, so the caller must read it.
                    return new Result
                    {
                        DidSucceed = true,
                        ResponseObject = GetresetResponse.ResponseObject.Content.ReadAsStreamAsync().Result
                    };
                }
                else
                {
                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result()
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }
        /// <summary>
        /// key fills the DeletePersonPhoneNumberbyKey template and no body is sent. Like
        /// SetemergencyNumber, success hands back the content stream unparsed.
        /// </summary>
        public async Task<Result> DeleteEmergencyNumber(string key)
        {
            try
            {
                Result<HttpResponseMessage> deleteResponse = await DeleteRequest(string.Format(GoUrls.DeletePersonPhoneNumberbyKey, key), true, null, false, true);
                if (deleteResponse?.DidSucceed == true)
                {
                    return new Result
                    {
                        DidSucceed = true,
                        ResponseObject = deleteResponse.ResponseObject.Content.ReadAsStreamAsync().Result
                    };
                }
                else
                {
                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }

        }
        #endregion

        #region "Get Currency Converted for Region Rates"
        /// <summary>
        /// ResponseModel is created before the try, so every path returns a non-null model. When
        /// "data" is absent, the request fails or an exception is thrown, DidSucceed is false and
        /// the model keeps its default values. Only a present "data" token replaces it.
        /// </summary>
        public async Task<Result<CurrencyConverterModel>> CurrencryConverterForRegionRate(double? rateAmount, string regionDefaultCurrency, string bookingCurrency)
        {
            CurrencyConverterModel ResponseModel = new CurrencyConverterModel();
            try
            {
                bool didConvert = false;
                // The template takes regionDefaultCurrency, bookingCurrency and rateAmount in that
                // order. A null rateAmount formats as an empty segment. A double is formatted with
                // the current culture, so 1250.5 can appear as "1250,5" where the culture uses a
                // decimal comma.
                var CurrencyConvertorResponse = await GetRequest(string.Format(GoUrls.CurrencyConverter, regionDefaultCurrency, bookingCurrency, rateAmount), true, null, false);
                if (CurrencyConvertorResponse?.DidSucceed == true)
                {
                    // The converted values are expected under a top-level "data" key, for example
                    // {"data":{...}}, and that token is mapped onto CurrencyConverterModel.
                    var payload = JObject.Parse(CurrencyConvertorResponse.ResponseObject.Content.ReadAsStringAsync().Result)?["data"];
                    if (payload != null)
                    {
                        ResponseModel = payload.ToObject<CurrencyConverterModel>();
                        didConvert = true;
                    }
                }
                // DidSucceed is false when the call failed or "data" was missing. In that case
                // the model keeps its default values.
                return new Result<CurrencyConverterModel>
                {
                    DidSucceed = didConvert,
                    ResponseObject = ResponseModel
                };
            }
            catch (Exception ex)
            {
                // An exception can only occur before the assignment on the success path completes,
                // so the model returned here is the default-constructed one.
                GoAppCenter.Instance.SendException(ex);
                return new Result<CurrencyConverterModel>
                {
                    DidSucceed = false,
                    ResponseObject = ResponseModel
                };
            }
        }

        /// <summary>
        /// returndata starts as a freshly constructed Result and is replaced only when the request
        /// succeeds and "data" is present. A failed request or a missing key returns that initial
        /// Result as constructed. Unlike CurrencryConverterForRegionRate, an exception returns a
        /// null ResponseObject rather than a default model.
        /// </summary>
        public async Task<Result<CurrencyRoundFactorModel>> CurrencyRoundFactor(string CurrencyCode)
        {
            var returndata = new Result<CurrencyRoundFactorModel>();
            CurrencyRoundFactorModel ResponseModel = new CurrencyRoundFactorModel();
            try
            {
                // CurrencyCode is the only value substituted into the GetCurrencyRoundfactor
                // template.
                var Response = await GetRequest(string.Format(GoUrls.GetCurrencyRoundfactor, CurrencyCode), true, null, false);
                if (Response?.DidSucceed == true)
                {
                    var payload = JObject.Parse(Response.ResponseObject.Content.ReadAsStringAsync().Result)?["data"];
                    if (payload != null)
                    {
                        ResponseModel = payload.ToObject<CurrencyRoundFactorModel>();
                        returndata = new Result<CurrencyRoundFactorModel>
                        {
                            DidSucceed = true,
                            ResponseObject = ResponseModel
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result<CurrencyRoundFactorModel>
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
            // Reached after a failed request or a response without "data", returning the unchanged
            // initial Result.
            return returndata;
        }
        #endregion

        #region "Save Experience and International Sim Card data"
        /// <summary>
        /// IsExperience picks the endpoint: true posts to ExperienceLogs, and the default false
        /// posts to InternationalSIMLogs. The same model type and arguments are used for both. On
        /// success the raw response body is returned as a string.
        /// </summary>
        public async Task<Result> SaveExperienceAndINTLSIMLogs(AddExperienceAndINTLSimModel model, bool IsExperience = false)
        {
            try
            {
                // This initial value is replaced in both branches below. It only fixes the
                // variable's type before the branch.
                Result<HttpResponseMessage> SaveExperience = new Result<HttpResponseMessage>();
                if (IsExperience)
                    SaveExperience = await this.PostRequest(GoUrls.ExperienceLogs, true, model, true, false);
                else
                    SaveExperience = await this.PostRequest(GoUrls.InternationalSIMLogs, true, model, true, false);
                if (SaveExperience?.DidSucceed == true)
                {
                    return new Result
                    {
                        DidSucceed = true,
                        ResponseObject = SaveExperience.ResponseObject.Content.ReadAsStringAsync().Result
                    };
                }
                else
                {
                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }
        #endregion

        #region "Verify UPI Address"
        /// <summary>
        /// UPIAdress fills the VerifyUPIAddress template. On success the raw body string is
        /// returned without parsing, so the caller interprets its content.
        /// </summary>
        public async Task<Result> CheckUPIAddress(string UPIAdress)
        {
            try
            {
                Result<HttpResponseMessage> URResponse = await this.GetRequest(string.Format(GoUrls.VerifyUPIAddress, UPIAdress));
                if (URResponse?.DidSucceed == true)
                {
                    string ResponseModel = await URResponse.ResponseObject.Content.ReadAsStringAsync();
                    // A body that is empty or only whitespace, such as "  ", counts as a failure
                    // even though the HTTP call succeeded.
                    if (!string.IsNullOrEmpty(ResponseModel) && !string.IsNullOrWhiteSpace(ResponseModel))
                    {
                        return new Result
                        {
                            DidSucceed = true,
                            ResponseObject = ResponseModel
                        };
                    }
                    else
                    {
                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null
                        };
                    }
                }
                else
                {
                    // A network problem adds a warning toast. The returned Result is identical in
                    // both branches and IsNetworkProblem is not copied onto it, so the toast is
                    // the only visible difference.
                    if (URResponse.IsNetworkProblem)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = Plugin.Toasts.ToastNotificationType.Warning,
                            Title = AppResources.ThereIsNoActiveNetwork
                        });
                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null
                        };
                    }
                    else
                    {
                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }
        #endregion

        #region "Retrieve Station Aliases"
        /// <summary>
        /// The alias list is returned as the raw response string, with any parsing left to the
        /// caller.
        /// </summary>
        public async Task<Result> RetriveStationAliases()
        {
            try
            {
                Result<HttpResponseMessage> URResponse = await this.GetRequest(GoUrls.GetStationAlias);
                if (URResponse?.DidSucceed == true)
                {
                    return new Result
                    {
                        DidSucceed = true,
                        ResponseObject = URResponse.ResponseObject.Content.ReadAsStringAsync().Result
                    };
                }
                else
                {
                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }
        #endregion

        #region "Get UPI Payment Status"
        /// <summary>
        /// TransactionID fills the GetUPIPaymentStatus template. A successful body is deserialized
        /// into UPIPaymentStatusResponse.
        /// </summary>
        public async Task<Result> GetUpiPaymentStatus(string TransactionID)
        {
            try
            {
                Result<HttpResponseMessage> URResponse = await this.GetRequest(string.Format(GoUrls.GetUPIPaymentStatus, TransactionID));
                if (URResponse?.DidSucceed == true)
                {
                    UPIPaymentStatusResponse ResponseModel = JsonConvert.DeserializeObject<UPIPaymentStatusResponse>(URResponse.ResponseObject.Content.ReadAsStringAsync().Result);
                    // A body of literal JSON null deserializes to null, which is reported as a
                    // failure even though the request succeeded.
                    if (ResponseModel != null)
                    {
                        return new Result
                        {
                            DidSucceed = true,
                            ResponseObject = ResponseModel
                        };
                    }
                    else
                    {
                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null
                        };
                    }
                }
                else
                {
                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }
        #endregion

        #region "Save UPI Payment Status"
        /// <summary>
        /// Posts PostData and returns a UPIPaymentInitialResponse. Failures take three shapes: a
        /// network problem shows a toast and returns IsNetworkProblem true; any other request
        /// failure returns IsNetworkProblem false; an exception, or a successful call whose body
        /// yields no model, falls through to the final return.
        /// </summary>
        public async Task<Result> UPIPaymentInitial(UPIpaymentInitialRequest PostData)
        {
            try
            {
                Result<HttpResponseMessage> UPIPaymentInitialResult = await this.PostRequest(GoUrls.UPIPaymentInitial, true, PostData);
                if (UPIPaymentInitialResult?.DidSucceed == true)
                {
                    var contentString = await UPIPaymentInitialResult.ResponseObject.Content.ReadAsStringAsync();
                    if (contentString != null)
                    {
                        UPIPaymentInitialResponse responseModel = JsonConvert.DeserializeObject<UPIPaymentInitialResponse>(contentString);
                        // When deserialization yields null, no return is taken inside the success
                        // branch, and control reaches the fallback Result after the try.
                        if (responseModel != null)
                        {
                            return new Result
                            {
                                DidSucceed = true,
                                ResponseObject = responseModel
                            };
                        }
                    }
                }
                else
                {
                    // IsNetworkProblem is copied onto the Result here, so callers can tell a lost
                    // connection from a server-side failure without relying on the toast.
                    if (UPIPaymentInitialResult.IsNetworkProblem)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = Plugin.Toasts.ToastNotificationType.Warning,
                            Title = AppResources.ThereIsNoActiveNetwork
                        });
                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = true
                        };
                    }
                    else
                    {
                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = false
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            // Shared fallback for the exception path and for a successful call that produced no
            // model; it always reports IsNetworkProblem false.
            return new Result
            {
                DidSucceed = false,
                ResponseObject = null,
                IsNetworkProblem = false
            };
        }
        #endregion

        #region "Final Status UPI in DB"        
        /// <summary>
        /// ApiCall for Final Status UPI DB
        /// </summary>
        public async Task<Result> FinalUPIStatusDB(string TransactionIdFinal)
        {
            try
            {
                // TransactionIdFinal fills the FinalUPIStatusDB template. The response body is
                // never read; only the request is sent.
                var FinalUPIStatusDBResult = await this.GetRequest(string.Format(GoUrls.FinalUPIStatusDB, TransactionIdFinal));
                if (FinalUPIStatusDBResult?.DidSucceed == true)
                {
                    return new Result
                    {
                        DidSucceed = true,
                        ResponseObject = null
                    };
                }
                else
                {
                    return new Result
                    {
                        DidSucceed = true,
                        ResponseObject = null
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result()
                {
                    DidSucceed = true,
                    ResponseObject = null
                };
            }
        }
        #endregion

        #region Lazy Pay

        /// <summary>
        /// mobile, email, amount and currency from lazyPayDetail fill the GetLazyPayEligibility
        /// template in that order. The body is deserialized without checking DidSucceed. Any
        /// exception, including one from reading the response, is reported and turned into a null
        /// return instead of a default LazyPay.
        /// </summary>
        public async Task<LazyPay> GetLazyPayEligibility(LazyPayDetailForPaymentInitiate lazyPayDetail)
        {
            LazyPay lazyPay = new LazyPay();
            try
            {
                var lazyPayRequest = await this.GetRequest(string.Format(GoUrls.GetLazyPayEligibility, lazyPayDetail.mobile, lazyPayDetail.email, lazyPayDetail.amount, lazyPayDetail.currency));
                var responseString = await lazyPayRequest.ResponseObject.Content.ReadAsStringAsync();
                lazyPay = JsonConvert.DeserializeObject<LazyPay>(responseString);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return null;
            }
            return lazyPay;
        }
        /// <summary>
        /// Posts the same detail type used for the eligibility check. The deserialized LazyPayOTP
        /// is the object MakePayment later takes as its request body. An exception gives null.
        /// </summary>
        public async Task<LazyPayOTP> LazyPayPaymentInitiate(LazyPayDetailForPaymentInitiate lazyPayDetailForPaymentInitiate)
        {
            LazyPayOTP lazyPayOTP = new LazyPayOTP();
            try
            {
                var lazyPayOTPRequest = await this.PostRequest(GoUrls.LazyPayPaymentInitiate, true, lazyPayDetailForPaymentInitiate);
                var responseString = await lazyPayOTPRequest.ResponseObject.Content.ReadAsStringAsync();
                lazyPayOTP = JsonConvert.DeserializeObject<LazyPayOTP>(responseString);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return null;
            }
            return lazyPayOTP;
        }

        /// <summary>
        /// The LazyPayOTP object is posted as the request body and the reply is read as
        /// LazyPayPayment. As in the other Lazy Pay calls, DidSucceed is not checked and any
        /// exception gives null.
        /// </summary>
        public async Task<LazyPayPayment> MakePayment(LazyPayOTP lazyPayOTP)
        {
            LazyPayPayment lazyPayPayment = new LazyPayPayment();
            try
            {
                var lazyPayPaymentRequest = await this.PostRequest(GoUrls.LazyPayMakePayment, true, lazyPayOTP);
                var responseString = await lazyPayPaymentRequest.ResponseObject.Content.ReadAsStringAsync();
                lazyPayPayment = JsonConvert.DeserializeObject<LazyPayPayment>(responseString);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return null;
            }
            return lazyPayPayment;
        }

        /// <summary>
        /// Posts finishPayment and returns no value. Exceptions are reported and swallowed, so the
        /// caller cannot tell from this method whether the call went through.
        /// </summary>
        public async Task FinishPayment(FinishPayment finishPayment)
        {
            try
            {
                var finishPaymentRequest = await this.PostRequest(GoUrls.FinishPayment, true, finishPayment);
                var responseString = await finishPaymentRequest.ResponseObject.Content.ReadAsStringAsync();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }
        #endregion

        #region "Resend Lazy Pay OTP"
        /// <summary>
        /// TransactionID fills the LPayResendOTP template and the POST has no body. Success
        /// requires both a successful request and a body reading "true".
        /// </summary>
        public async Task<Result> LazyPayOTPResend(string TransactionID)
        {
            try
            {
                Result<HttpResponseMessage> ResendLPayOTP = await this.PostRequest(string.Format(GoUrls.LPayResendOTP, TransactionID), true);
                if (ResendLPayOTP?.DidSucceed == true)
                {
                    var ResponseModel = await ResendLPayOTP.ResponseObject.Content.ReadAsStringAsync();
                    // ToLower makes the check case-insensitive, so "True" and "TRUE" both succeed.
                    // A JSON string with quotes, "\"true\"", does not match. A null body gives
                    // null on the left, which is not equal to "true".
                    if (ResponseModel?.ToLower() == "true")
                    {
                        return new Result
                        {
                            DidSucceed = true
                        };
                    }
                    else
                    {
                        return new Result
                        {
                            DidSucceed = false
                        };
                    }
                }
                else
                {
                    return new Result
                    {
                        DidSucceed = false
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                // Besides the AppCenter report, the exception text is printed through GoLog.Print.
                GoLog.Print(string.Format("{0}", ex));
                return new Result
                {
                    DidSucceed = false
                };
            }
        }
        #endregion

        #region  MelnoRiaPastBooking Api
        /// <summary>
        /// Posts a settings-category request to ResourceSettings and reads an XML document nested
        /// as a string inside the JSON reply. It deserializes that XML into
        /// MelnoRiaPastBookingChangeSettings. Every failure, whether a failed call, empty content,
        /// a missing key or an exception, ends at the final return with DidSucceed false and no
        /// object.
        /// </summary>
        public async Task<Result<MelnoRiaPastBookingChangeSettings>> GetMelnoRiaPastBookingChangeSettings()
        {
            try
            {
                // The C# escapes give the category path
                // Web\dotREZ\Common\MelnoRiaPastBookingChangeSettings, with single backslashes.
                SettingsCategoryRequest settingsCategoryRequest = new SettingsCategoryRequest("Web\\dotREZ\\Common\\MelnoRiaPastBookingChangeSettings");

                var resultResponse = await this.PostRequest(ResourceSettings, true, settingsCategoryRequest);

                if (resultResponse != null && resultResponse.DidSucceed)
                {
                    if (resultResponse.ResponseObject?.Content != null)
                    {
                        var responseString = await resultResponse.ResponseObject.Content.ReadAsStringAsync();
                        if (!string.IsNullOrEmpty(responseString))
                        {
                            // The XML text sits two levels down, as in
                            // {"data":{"data":"<MelnoRiaPastBookingChangeSettings>...</MelnoRiaPastBookingChangeSettings>"}}.
                            // The null-conditional chain yields null when either key is missing.
                            // JObject.Parse still throws when the top level is not an object.
                            var responseSetting = JObject.Parse(responseString)?["data"]?["data"]?.ToString();
                            // The XML service is resolved from the IOC container on every call,
                            // before the emptiness check, so a missing registration surfaces as an
                            // exception handled by the catch.
                            var IXmlSerializationService = IOCHelper.Instance.Resolve<IXmlSerializationService>();
                            if (!string.IsNullOrEmpty(responseSetting))
                            {
                                var goMelnoRiaPastBookingChangeSettings = IXmlSerializationService.DeserializeXml<MelnoRiaPastBookingChangeSettings>(responseSetting);
                                return new Result<MelnoRiaPastBookingChangeSettings>()
                                {
                                    DidSucceed = true,
                                    ResponseObject = goMelnoRiaPastBookingChangeSettings
                                };
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            // Common exit for every path that did not return parsed settings.
            return new Result<MelnoRiaPastBookingChangeSettings>()
            {
                DidSucceed = false
            };
        }
        #endregion

        #region "PNR Credit Verification and OTP"
        /// <summary>
        /// CreditPNR fills the PNRCreditContactRet template and the POST has no body. A successful
        /// reply is parsed into PNRCreditContactDetails, which the caller can use to pick the email
        /// or phone OTP method below.
        /// </summary>
        public async Task<Result> RetrievePNRCredit(string CreditPNR)
        {
            try
            {
                Result<HttpResponseMessage> PNRRetResult = await this.PostRequest(string.Format(GoUrls.PNRCreditContactRet, CreditPNR), true);
                if (PNRRetResult?.DidSucceed == true)
                {
                    var contentString = await PNRRetResult.ResponseObject.Content.ReadAsStringAsync();
                    if (contentString != null)
                    {
                        PNRCreditContactDetails responseModel = JsonConvert.DeserializeObject<PNRCreditContactDetails>(contentString);
                        if (responseModel != null)
                        {
                            return new Result
                            {
                                DidSucceed = true,
                                ResponseObject = responseModel
                            };
                        }
                    }
                }
                else
                {
                    // On a network problem, the toast and IsNetworkProblem true let the caller
                    // handle a lost connection separately from a rejected PNR.
                    if (PNRRetResult.IsNetworkProblem)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = Plugin.Toasts.ToastNotificationType.Warning,
                            Title = AppResources.ThereIsNoActiveNetwork
                        });
                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = true
                        };
                    }
                    else
                    {
                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = false
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            // Reached after an exception or when a successful call produced no
            // PNRCreditContactDetails.
            return new Result
            {
                DidSucceed = false,
                ResponseObject = null,
                IsNetworkProblem = false
            };
        }

        /// <summary>
        /// CreditPNR and Email fill the PNRCreditEmailOTP template in that order. The reply is
        /// parsed into PNRCreditOtpResponse, the same type returned by the phone variant.
        /// </summary>
        public async Task<Result> PNRCreditSendEmailOTP(string CreditPNR, string Email)
        {
            try
            {
                Result<HttpResponseMessage> EmailResult = await this.PostRequest(string.Format(GoUrls.PNRCreditEmailOTP, CreditPNR, Email), true);
                if (EmailResult?.DidSucceed == true)
                {
                    var contentString = await EmailResult.ResponseObject.Content.ReadAsStringAsync();
                    if (contentString != null)
                    {
                        PNRCreditOtpResponse responseModel = JsonConvert.DeserializeObject<PNRCreditOtpResponse>(contentString);
                        if (responseModel != null)
                        {
                            return new Result
                            {
                                DidSucceed = true,
                                ResponseObject = responseModel
                            };
                        }
                    }
                }
                else
                {
                    // Same network handling as RetrievePNRCredit: a warning toast plus
                    // IsNetworkProblem true on the Result.
                    if (EmailResult.IsNetworkProblem)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = Plugin.Toasts.ToastNotificationType.Warning,
                            Title = AppResources.ThereIsNoActiveNetwork
                        });
                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = true
                        };
                    }
                    else
                    {
                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = false
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            // Fallback for an exception or a successful call whose body deserialized to null.
            return new Result
            {
                DidSucceed = false,
                ResponseObject = null,
                IsNetworkProblem = false
            };
        }

        /// <summary>
        /// CreditPNR and Phone fill the PNRCreditPhoneOTP template. Apart from the URL, this
        /// follows PNRCreditSendEmailOTP step for step and returns the same PNRCreditOtpResponse
        /// type.
        /// </summary>
        public async Task<Result> PNRCreditSendPhoneOTP(string CreditPNR, string Phone)
        {
            try
            {
                Result<HttpResponseMessage> PhoneResult = await this.PostRequest(string.Format(GoUrls.PNRCreditPhoneOTP, CreditPNR, Phone), true);
                if (PhoneResult?.DidSucceed == true)
                {
                    var contentString = await PhoneResult.ResponseObject.Content.ReadAsStringAsync();
                    if (contentString != null)
                    {
                        PNRCreditOtpResponse responseModel = JsonConvert.DeserializeObject<PNRCreditOtpResponse>(contentString);
                        if (responseModel != null)
                        {
                            return new Result
                            {
                                DidSucceed = true,
                                ResponseObject = responseModel
                            };
                        }
                    }
                }
                else
                {
                    // A network failure is flagged both to the user by the toast and to the caller
                    // through IsNetworkProblem.
                    if (PhoneResult.IsNetworkProblem)
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = Plugin.Toasts.ToastNotificationType.Warning,
                            Title = AppResources.ThereIsNoActiveNetwork
                        });
                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = true
                        };
                    }
                    else
                    {
                        return new Result
                        {
                            DidSucceed = false,
                            ResponseObject = null,
                            IsNetworkProblem = false
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            // Fallback shared by the exception path and a successful call that yielded no model,
            // always with IsNetworkProblem false.
            return new Result
            {
                DidSucceed = false,
                ResponseObject = null,
                IsNetworkProblem = false
            };
        }
        #endregion

    }
}
