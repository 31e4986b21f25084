/*
 * Wraps the service's REST calls for travel documents, login lock status, account confirmation,
 * user registration, boarding passes, booking comments, fare rules, stored payments, OTP, offers,
 * trip lists, user unlock and API version lookup. Each method fills a URL format string from
 * GoUrls or Urls and sends it through the inherited GetRequest, PostRequest, PutRequest or
 * DeleteRequest helpers. It then turns the HTTP status, the whole body or the JSON "data" node
 * into a Result with a DidSucceed flag, a deserialized model, or null. Most exceptions raised
 * inside a try block are sent to GoAppCenter.Instance.SendException and become a failed result or
 * null; a request awaited before its try block lets its exception reach the caller. RegisterUser
 * and UpdatePersonStoredPayment share the IsRunning flag. UpdatePersonStoredPayment takes its body
 * from UserManager.Instance.StoredPaymentUpdateItem, and AddComment reads the BookingManager and
 * LocationManager singletons.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services.GoConstants;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Urls = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Urls;
using Xamarin.Forms;
namespace Quabevik.MelnoRia.Services.Services
{
    public partial class GoResourceService : ResourceService, IGoResourceService
    {
        /// <summary>
        /// Get Document Types
        /// </summary>
        /// <returns>Task.</returns>
        public virtual async Task<Result<List<GoDocumentType>>> GetDocumentTypes()
        {
            // Starts as an empty list, so a response with no "data" node still reports success,
            // with an empty list rather than null.
            List<GoDocumentType> GoDocTypes = new List<GoDocumentType>();
            // Awaited outside the try, so an exception from GetRequest itself reaches the caller.
            // response.DidSucceed is not checked: the body is read whatever the status, and a null
            // ResponseObject throws inside the try and ends in the failure result.
            var response = await GetRequest(GoUrls.GetDocumentType, true, null, true);
            try
            {
                // JObject.Parse throws if the body is not a JSON object, for example an empty body
                // or a bare array, and that exception is caught below. A missing "data" key gives
                // null rather than throwing.
                var jsonObj = JObject.Parse(await response.ResponseObject.Content.ReadAsStringAsync())["data"];
                if(jsonObj!=null)
                GoDocTypes = jsonObj.ToObject<List<GoDocumentType>>();


                // Success here only means the body parsed. With no "data" node the list is empty,
                // and with a "data" node that is not a list of GoDocumentType, ToObject throws and
                // the catch path is taken instead.
                return new Result<List<GoDocumentType>>()
                {
                    DidSucceed = true,
                    ResponseObject = GoDocTypes
                };
            }
            catch (Exception ex)
            {
                // Parse, conversion and null-response errors all arrive here and are reported
                // before a failed result with a null list is returned.
                GoAppCenter.Instance.SendException(ex);
                return new Result<List<GoDocumentType>>()
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }

        /// <summary>
        /// Get all document profile
        /// </summary>
        /// <returns>Task.</returns>
        public virtual async Task<Result<List<GoDocumentRequest>>> GetAllDocumentMemberProfile()
        {
            // Same flow as GetDocumentTypes against GoUrls.GetAllDocument, but each element of
            // "data" becomes a GoDocumentRequest, the shape PostDocument and EditDocument send.
            List<GoDocumentRequest> GoDocTypes = new List<GoDocumentRequest>();
            // Sent before the try without checking DidSucceed, so transport exceptions propagate
            // and failed responses are still read below.
            var response = await GetRequest(GoUrls.GetAllDocument, true, null, true);
            try
            {
                // A missing "data" key leaves the empty list in place; a body that is not a JSON
                // object throws into the catch.
                var jsonObj = JObject.Parse(await response.ResponseObject.Content.ReadAsStringAsync())["data"];
                if (jsonObj != null)
                    GoDocTypes = jsonObj.ToObject<List<GoDocumentRequest>>();

                    
                // Returned with DidSucceed true whether the list was filled or left empty.
                return new Result<List<GoDocumentRequest>>()
                {
                    DidSucceed = true,
                    ResponseObject = GoDocTypes
                };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result<List<GoDocumentRequest>>()
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }

        /// <summary>
        /// POST CREATE DOCUNENT
        /// </summary>
        /// <returns>Task.</returns>
        public async Task<Result> PostDocument(GoMemberDocument payload, UserDetails userdetails)
        {

            // Maps the form model to the wire shape. Both birthCountry and nationality come from
            // payload.Nationality, Default is always true, and dates are written as, say,
            // 2030-05-31. ValidTill and ValidFrom must hold values: .Value on an empty nullable
            // throws InvalidOperationException, and since this runs before the try, it reaches the
            // caller.
            GoDocumentRequest payloadObj = new GoDocumentRequest
            {
                Default = true,
                birthCountry = payload.Nationality,
                documentTypeCode = payload.DocumentType,
                expirationDate = payload.ValidTill.Value.ToString("yyyy-MM-dd"),
                issuedByCode = payload.IssuingCountry,
                issuedDate = payload.ValidFrom.Value.ToString("yyyy-MM-dd"),
                name = userdetails.name,
                nationality = payload.Nationality,
                number = payload.DocumentNumber

        };
            
            var responseData = new MelnoRiaResponseObject();
            // Awaited outside the try, so a throwing PostRequest is not caught or reported here.
            var response = await PostRequest(GoUrls.PostDocument, true, payloadObj, false, true);

            try
            {
                // A null ResponseObject makes this line throw, which the catch turns into a
                // failure.
                if (response.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null
                    };
                }
                else if (response.ResponseObject.StatusCode == HttpStatusCode.Created)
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
                        DidSucceed = false,
                        ResponseObject = null
                    };
                }
            }
            catch (Exception ex)
            {
                // Catches the null-response case and anything thrown while reading the status.
                GoAppCenter.Instance.SendException(ex);
                return new Result
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }

        /// <summary>
        /// POST EDIT DOCUNENT
        /// </summary>
        /// <returns>Task.</returns>
        public async Task<Result> EditDocument(GoMemberDocument payload, UserDetails userdetails)
        {

            // Same mapping as PostDocument, with the same requirement that ValidTill and ValidFrom
            // hold values, checked before any request is made.
            GoDocumentRequest payloadObj = new GoDocumentRequest
            {
                Default = true,
                birthCountry = payload.Nationality,
                documentTypeCode = payload.DocumentType,
                expirationDate = payload.ValidTill.Value.ToString("yyyy-MM-dd"),
                issuedByCode = payload.IssuingCountry,
                issuedDate = payload.ValidFrom.Value.ToString("yyyy-MM-dd"),
                name = userdetails.name,
                nationality = payload.Nationality,
                number = payload.DocumentNumber

            };


            var responseData = new MelnoRiaResponseObject();
            // payload.DocumentID is formatted into GoUrls.EditDocument to pick the document being
            // replaced; the body carries the full new field set, not just changed fields.
            var response = await PutRequest(string.Format(GoUrls.EditDocument , payload.DocumentID), true, payloadObj, false, true);

            try
            {
                if (response.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null
                    };
                }
                else if (response.ResponseObject.StatusCode == HttpStatusCode.OK)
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
                        DidSucceed = false,
                        ResponseObject = null
                    };
                }
            }
            catch (Exception ex)
            {
                // Reached when the response or its ResponseObject is null, so the status cannot be
                // read.
                GoAppCenter.Instance.SendException(ex);
                return new Result
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }


        /// <summary>
        /// DeleteDocument
        /// </summary>
        /// <returns>Task.</returns>
        public async Task<Result> DeleteDocument(string DocumentKey)
        {
            var responseData = new MelnoRiaResponseObject();
            // DocumentKey is formatted into GoUrls.DeleteDocument and no body is sent; the call is
            // awaited outside the try.
            var response = await DeleteRequest(string.Format(GoUrls.DeleteDocument, DocumentKey), true, null, false, true);
            try
            {
                if (response.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null
                    };
                }
                else if (response.ResponseObject.StatusCode == HttpStatusCode.OK)
                {
                    return new Result
                    {
                        DidSucceed = true,
                        ResponseObject = null
                    };
                }
                else
                {
                    // Unlike the other failure branches, this one returns the empty
                    // MelnoRiaResponseObject built above instead of null, so callers checking
                    // ResponseObject for null see a non-null value here.
                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = responseData
                    };
                }
            }
            catch (Exception ex)
            {
                // Only status reading can throw inside this try, so this path means the response
                // or its ResponseObject was null.
                GoAppCenter.Instance.SendException(ex);
                return new Result
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }

        /// <summary>
        /// GET LOCKED OR UNLOCKED
        /// </summary>
        /// <returns>Task.</returns>
        public async Task<Result> GetLoginAttempsFails(string personKey, string username)
        {
            var responseData = new MelnoRiaResponseObject();
            // personKey and username are formatted into GoUrls.GetLoginAttempsFails in that order.
            var response = await GetRequest(string.Format(GoUrls.GetLoginAttempsFails, personKey, username), true, null, true);
            // Unlike the document methods, a failed request returns early here, before the status
            // or body is touched.
            if (response.DidSucceed == false)
            {
                return new Result
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }

            try
            {
                // 404 is treated as a failure; any other status is read as a body carrying a
                // "data" object.
                if (response.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null
                    };
                }
                else
                {
                    var jsonObj = JObject.Parse(await response.ResponseObject.Content.ReadAsStringAsync())["data"];
                    if (jsonObj != null)
                    {
                        // The "data" node is mapped onto MelnoRiaResponseObject, whose IsSuccess
                        // and Message fields decide the result below.
                        responseData = jsonObj.ToObject<MelnoRiaResponseObject>();
                        // A service answer with IsSuccess false still yields DidSucceed true, but
                        // with a null ResponseObject. Callers must tell the outcomes apart by
                        // ResponseObject: null means no message, and a string means the Message
                        // below.
                        if (!(bool)(responseData.IsSuccess))
                        {
                            return new Result
                            {
                                DidSucceed = true,
                                ResponseObject = null
                            };
                        }

                        // Only on IsSuccess true is the service's Message passed back, as the
                        // ResponseObject.
                        return new Result
                        {
                            DidSucceed = true,
                            ResponseObject = responseData.Message
                        };
                    }
                    else
                    {
                        // A body with no "data" node is also success with a null ResponseObject,
                        // which looks the same as the IsSuccess false case above.
                        return new Result
                        {
                            DidSucceed = true,
                            ResponseObject = null
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                // Covers unparsable JSON and conversion errors raised while reading the "data"
                // node.
                GoAppCenter.Instance.SendException(ex);
                return new Result
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }

        /// <summary>
        /// SEND EMAIL VERIFICATION
        /// </summary>
        /// <returns>Task.</returns>
        public async Task<Result> GetAccountConfirmation(MailIdetails userDetails)
        {
            // Four MailIdetails fields fill GoUrls.GetAccountConfirmation in this order:
            // FirstName, LastName, LastPersonKey, PhoneNumber. A null userDetails throws here,
            // before any request is made.
            var url = string.Format(GoUrls.GetAccountConfirmation, userDetails.FirstName, userDetails.LastName, userDetails.LastPersonKey, userDetails.PhoneNumber);

            var responseData = new MelnoRiaResponseObject();
            // Awaited outside the try, and DidSucceed is not checked; the status and body are read
            // whatever the outcome.
            var response = await GetRequest(url, true, null, false);

            try
            {
                // 404 is the only status treated as a failure before the body is parsed.
                if (response.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return new Result
                    {
                        DidSucceed = false,
                        ResponseObject = null
                    };
                }
                else
                {
                    var jsonObj = JObject.Parse(await response.ResponseObject.Content.ReadAsStringAsync())["data"];
                    if (jsonObj != null)
                    {
                        responseData = jsonObj.ToObject<MelnoRiaResponseObject>();
                        // Only IsSuccess true returns early, with the whole
                        // MelnoRiaResponseObject. IsSuccess false and a missing "data" node both
                        // fall out of the try to the final return.
                        if ((bool)(responseData.IsSuccess))
                        {
                            return new Result
                            {
                                DidSucceed = true,
                                ResponseObject = responseData
                            };
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Parse errors, conversion errors and a null ResponseObject end here as a failure
                // with no object.
                GoAppCenter.Instance.SendException(ex);
                return new Result
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
            // Reached when "data" is absent or IsSuccess is false. DidSucceed is still true, so
            // callers must check ResponseObject for null to learn whether the service confirmed
            // the request.
            return new Result
            {
                DidSucceed = true,
                ResponseObject = null
            };
        }



        /// <summary>
        /// UPDATE REGISTERED USER'S DETAILS
        /// </summary>
        /// <param name="payload"></param>
        /// <returns></returns>
        public async Task<Result> RegisterUser(RegisterUserPayload payload)
        {
            // A call made while IsRunning is set is treated as a duplicate: it reports a failure
            // without posting and leaves the flag to the running call.
            if (IsRunning)
            {
                // The result carries no ErrorMessage, unlike the failed-post result at the end of
                // the method.
                return new Result
                {
                    DidSucceed = false
                };
            }

            // The flag is set only around the post and cleared as soon as it returns; a post that
            // throws leaves it set, and later calls then take the duplicate branch above.
            IsRunning = true;
            // The registration payload is posted to Urls.User.
            var response = await PostRequest(Urls.User, true, payload, true, false);
            IsRunning = false;
            // DidSucceed reflects the transport result only; ValidateResponse then checks the
            // response itself.
            if (response.DidSucceed)
            {
                var validationResponse = await ValidateResponse(response, false);
                if (!validationResponse.DidSucceed)
                {
                    // The validation result is passed back unchanged, so its own error details
                    // reach the caller instead of the fixed message below.
                    return validationResponse;
                }

                
                // Success carries no ResponseObject; nothing from the response body is returned.
                return new Result
                {
                    DidSucceed = true,
                   
                };
            }



            // Every failed post gets this same fixed message, whatever the status or error the
            // server gave.
            return new Result
            {
                DidSucceed = false,
                ErrorMessage = "Something went wrong please try again after sometime"
            };
        }

        /// <summary>
        /// GetBoardingPass
        /// </summary>
        /// <param name="pnr"></param>
        /// <param name="journeykey"></param>
        /// <param name="flightDesignator"></param>
        /// <param name="passengername"></param>
        /// <returns></returns>
        public async Task<WalletPass> GetBoardingPass(string pnr, string journeykey, string flightDesignator, string passengername)
        {
            // Overwritten by the deserialized body; only the exception path returns something
            // other than that result.
            var pass = new WalletPass();

            // pnr, journeykey, flightDesignator and passengername fill GoUrls.WalletPass in that
            // order. The request is awaited outside the try, and DidSucceed is not checked.
            var response = await GetRequest(string.Format(GoConstants.GoUrls.WalletPass, pnr, journeykey, flightDesignator, passengername), true, null, true);
            try
            {
                // The whole body, not a "data" node, is mapped onto WalletPass. A null
                // ResponseObject or JSON that does not fit throws into the catch.
                pass = JsonConvert.DeserializeObject<WalletPass>
                    (await response.ResponseObject.Content.ReadAsStringAsync());

                return pass;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                // This overload reports the error and returns null, while the WalletPassRequest
                // overload returns an empty WalletPass on a failed request.
                return null;
            }
        }

        /// <summary>
        /// GetBoardingPass
        /// </summary>
        /// <param name="passRequestObj"></param>
        /// <returns></returns>
        public async Task<WalletPass> GetBoardingPass(WalletPassRequest passRequestObj)
        {
            // Returned unchanged when the response is null or failed, so a caller can get a filled
            // pass, this empty pass, or null from an exception.
            var pass = new WalletPass();
            try
            {
                // Unlike the other overload, the request is made inside the try, so transport
                // exceptions are also turned into null.
                var response = await PostRequest(GoConstants.GoUrls.WalletPass1, true, passRequestObj, true, false);

                if (response != null)
                {
                    if (response.DidSucceed)
                    {
                        // Only a successful response is read, and the whole body is deserialized
                        // as WalletPass.
                        pass = JsonConvert.DeserializeObject<WalletPass>(await response.ResponseObject.Content.ReadAsStringAsync());
                    }
                }
                return pass;
            }
            catch (Exception)
            {
                // This catch returns null without sending the exception to GoAppCenter.
                return null;
            }
        }

        /// <summary>
        /// AddComment
        /// </summary>
        public async void AddComment()
        {
            // The method is async void, so callers cannot await it or see its outcome; every
            // failure is caught and reported here instead.
            try
            {
            var lat = "0";
            var lon = "0";
            // If LocationManager.Instance is null, the ?. makes lat null rather than keeping "0",
            // and string.Format later writes null as an empty string.
            lat = LocationManager.Instance?.Latitude.ToString();
            lon = LocationManager.Instance?.Longitude.ToString();

            // BookingManager.Instance.BookingDetail must be set; a null there throws and lands in
            // the catch, so no comment is posted.
            var comment = new Quabevik.MelnoRia.Services.Models.BookingComment
            {
                RecordLocator = BookingManager.Instance.BookingDetail.RecordLocator,
                Latitude = lat,
                Longitude = lon,
                IpAddress = DependencyService.Get<IIPAddressManager>().GetIPAddress(),
                TranscationFlow = BookingManager.Instance.Flow == BookingManager.Flows.Booking ? "NewBooking" :
                BookingManager.Instance.Flow == BookingManager.Flows.Manage ? "AddOn" : "CheckIn" // NewBooking, AddOn and CheckIn
            };

            // All five values go into the URL through GoUrls.AddComment, with a null body. The
            // response is not examined, so a rejected comment goes unnoticed.
            var response = await PostRequest(string.Format(GoUrls.AddComment, comment.RecordLocator, comment.IpAddress, comment.Latitude, comment.Longitude, comment.TranscationFlow), true, null, false, false);
            }
            catch (Exception ex)
            {
                // Errors from the singletons, the IP lookup or the post end here, and nothing is
                // returned to any caller.
                GoAppCenter.Instance.SendException(ex);
            }
        }

        /// <summary>
        /// GetFareRuleDetails
        /// </summary>
        /// <param name="fareKeys"></param>
        /// <returns></returns>
        public async Task<Result<List<FareDetail>>> GetFareRuleDetails(FareKeyDetails fareKeys)
        {
            // string.Format with no arguments returns GoUrls.FareRuleDetails as it is. The
            // fareKeys body is posted outside the try, and DidSucceed is not checked.
            var response = await PostRequest(string.Format(GoConstants.GoUrls.FareRuleDetails), true, fareKeys, false, false);
            try
            {
                if (response.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    // A 404 returns null rather than a failed Result, so callers must handle both
                    // null and DidSucceed false.
                    return null; // Unable to fetch data
                }
                else
                {
                    // If "data" is missing, the indexer gives null and ToObject throws a
                    // NullReferenceException, which ends in the failure result below.
                    var fareDetails = JObject.Parse(await response.ResponseObject.Content.ReadAsStringAsync())["data"].
                        ToObject<List<FareDetail>>();
                    return new Result<List<FareDetail>>
                    {
                        DidSucceed = true,
                        ResponseObject = fareDetails
                    };
                }
            }
            catch (Exception ex)
            {
                // Also reached when ResponseObject is null and the status check above throws.
                GoAppCenter.Instance.SendException(ex);
                return new Result<List<FareDetail>>
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }

        /// <summary>
        /// FareRules
        /// </summary>
        /// <returns></returns>
        public async Task<Result<FareRulesSettings>> GetFareRules()
        {
            try
            {
                // Asks the settings resource for the category
                // "Web\dotREZ\Availability\MelnoRiaFareInfoSetting". The request is inside the
                // try, so transport errors are caught here too.
                var response = await PostRequest(Urls.ResourceSettings, true,
                  new SettingsCategoryRequest("Web\\dotREZ\\Availability\\MelnoRiaFareInfoSetting"), false, false);

                if (response != null)
                {
                    if (response.DidSucceed)
                    {
                        if(response.ResponseObject?.Content!=null)
                        {
                            var content = await response.ResponseObject.Content.ReadAsStringAsync();
                            if(!string.IsNullOrEmpty(content))
                            {
                                // The setting sits in the nested data.data node as a string. Each
                                // ?. step yields null instead of throwing when a level is missing,
                                // which then skips the deserialization.
                                var szStoredPaymentJson = JObject.Parse(content)?["data"]?["data"]?.ToString();
                                // The XML serializer is resolved from IOCHelper under the name "",
                                // and the fare rules are read from the setting string as XML.
                                var serializeService = IOCHelper.Instance.Resolve<IXmlSerializationService>("");
                                if(!string.IsNullOrEmpty(szStoredPaymentJson))
                                {
                                    // An XML string that does not match FareRulesSettings throws
                                    // here and ends in the general failure result.
                                    var fareRules = serializeService.DeserializeXml<FareRulesSettings>(szStoredPaymentJson);
                                    return new Result<FareRulesSettings>()
                                    {
                                        DidSucceed = true,
                                        ResponseObject = fareRules
                                    };
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            // Every path that does not return above ends here: a null or failed response, empty
            // content, a missing data.data node, or a caught exception.
            return new Result<FareRulesSettings>()
            {
                DidSucceed = false
            };
        }

        /// <summary>
        /// UPDATE STORED PAYMENT
        /// </summary>
        /// <returns></returns>
        public async Task<Result> UpdatePersonStoredPayment(string StoredKey)
        {
            // Same guard as RegisterUser: a call that finds IsRunning set reports a failure
            // without sending the update.
            if (IsRunning)
            {
                return new Result
                {
                    DidSucceed = false
                };
            }

            // buildStoredPaymentPayload runs while the call arguments are evaluated, after this
            // flag is set. If UserManager.Instance.StoredPaymentUpdateItem is null, the exception
            // escapes with IsRunning still true, and later calls take the guard branch.
            IsRunning = true;

            // StoredKey is formatted into Urls.PersonStoredPaymentsWithKey, and the body is the
            // six fields copied from StoredPaymentUpdateItem.
            var response = await PutRequest(string.Format(Urls.PersonStoredPaymentsWithKey, StoredKey), true, buildStoredPaymentPayload(), true, false);

            IsRunning = false;

            // Runs outside the try; a failed validation is returned as it is, and the stored
            // payments are not reloaded.
            var validationResponse = await ValidateResponse(response, false);
            if (!validationResponse.DidSucceed)
            {
                return validationResponse;
            }

            try
            {

                // After the update passes validation, the stored payments are fetched again
                // through UserManagerService. A failed fetch becomes the method's result even
                // though the update itself went through.
                var userManagerResult = await UserManagerService.Instance.GetStoredPayments();
                // IsRunning was already cleared after the PUT; this repeats the clear on the
                // reload path.
                IsRunning = false;
                if (userManagerResult.DidSucceed == false)
                {
                    return userManagerResult;
                }

                return new Result
                {
                    DidSucceed = true
                };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                IsRunning = false;

                // An exception during the reload is answered with the first error GetFirstError
                // finds in the earlier PUT response, not with the reload error.
                return await GetFirstError(response.ResponseObject);
            }
        }

        /// <summary>
        /// SendOTP
        /// </summary>
        /// <param name="toMobile"></param>
        /// <returns></returns>
        public async Task<Result> SendOTP(string toMobile, bool isRegister)
        {
            var otpDetails = new UserUnlockOTP();
            // toMobile and the fixed purpose "UnlockUser" fill GoUrls.SendOTP, with a null body.
            // The post is awaited outside the try.
            var response = await PostRequest(string.Format(GoConstants.GoUrls.SendOTP, toMobile, "UnlockUser"), true, null, false, true);
            try
            {
                if (response.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    // A 404 returns null rather than a failed Result.
                    return null;
                }
                else
                {
                    var jsonObj = JObject.Parse(await response.ResponseObject.Content.ReadAsStringAsync())["data"];
                    // With no "data" node, the empty UserUnlockOTP created above is returned with
                    // DidSucceed true.
                    if (jsonObj != null)
                        otpDetails = jsonObj.ToObject<UserUnlockOTP>();
                    return new Result
                    {
                        DidSucceed = true,
                        ResponseObject = otpDetails
                    };
                }
            }
            catch (Exception ex)
            {
                // A null ResponseObject, bad JSON or a failed conversion all end here.
                GoAppCenter.Instance.SendException(ex);
                return new Result
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }

        /// <summary>
        /// Getoffers from server
        /// </summary>
        /// <returns></returns>
        public async Task<GoResponse<OfferResponseDetails>> GetOffers()
        {
            // Returned unchanged when the request fails, so callers get an empty GoResponse there
            // but null after an exception.
            var offerDetails = new GoResponse<OfferResponseDetails>();
            var response = await GetRequest(GoConstants.GoUrls.OffersConstants, true, null, false);
            try
            {
                if (response.DidSucceed)
                {
                    // The whole body is deserialized as GoResponse<OfferResponseDetails>, not just
                    // a "data" node.
                    offerDetails = JsonConvert.DeserializeObject<GoResponse<OfferResponseDetails>>
                   (await response.ResponseObject.Content.ReadAsStringAsync());
                    return offerDetails;
                }
                else
                {
                    return offerDetails;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                // Parse or read errors return null after being reported.
                return null;
            }
        }

        /// <summary>
        /// GetFutureTripDetailsData
        /// </summary>
        /// <param name="AgentCode"></param>
        /// <param name="DomainCode"></param>
        /// <returns></returns>
        public async Task<Tripdata> GetFutureTripDetailsData(string AgentCode, string DomainCode)
        {
            // Overwritten by the deserialized body, so it only matters when deserialization yields
            // it unchanged, which never happens: the method either returns the parsed value or
            // null.
            var bookingData = new Tripdata();

            // AgentCode and DomainCode fill GoUrls.FutureTripMultiCity. The request is awaited
            // outside the try, and DidSucceed is not checked, so any body that maps onto Tripdata
            // is returned.
            var response = await GetRequest(string.Format(GoConstants.GoUrls.FutureTripMultiCity, AgentCode, DomainCode), true, null, false);
            try
            {
                bookingData = JsonConvert.DeserializeObject<Tripdata>
                  (await response.ResponseObject.Content.ReadAsStringAsync());
                return bookingData;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                // A null ResponseObject or unparsable body gives null to the caller.
                return null;
            }
        }

        /// <summary>
        /// PastTripsDetailsdata
        /// </summary>
        /// <param name="AgentCode"></param>
        /// <param name="DomainCode"></param>
        /// <returns></returns>
        public async Task<Tripdata> PastTripsDetailsdata(string AgentCode, string DomainCode)
        {
            try
            {
                var bookingData = new Tripdata();
                // Unlike GetFutureTripDetailsData, the request sits inside the try, so its
                // transport exceptions are also turned into null.
                var response = await GetRequest(string.Format(GoConstants.GoUrls.pastTripMultiCity, AgentCode, DomainCode), true, null, false);
                // The whole body becomes Tripdata whatever the HTTP status.
                bookingData = JsonConvert.DeserializeObject<Tripdata>
                    (await response.ResponseObject.Content.ReadAsStringAsync());
                return bookingData;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return null;
            }
        }

        /// <summary>
        /// UserUnlock
        /// </summary>
        /// <param name="MobileNumber"></param>
        /// <returns></returns>
        public async Task<Result> UserUnlock(string MobileNumber)
        {
            try
            {
                var reponse = await GetRequest(string.Format(GoConstants.GoUrls.UserUnlock, MobileNumber), true, null, false);
                // Only the transport result decides the outcome; the response body is never read.
                if (reponse.DidSucceed)
                {
                    return new Result
                    {
                        DidSucceed = true
                    };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                // The error toast is shown only when an exception is thrown; a request that simply
                // fails returns false with no toast.
                ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast
                {
                    Type = Plugin.Toasts.ToastNotificationType.Error,
                    Title = "Server Error",
                    Description = "Something went wrong. Please try after some time."
                });

            }
            // Reached both when the request fails and after an exception.
            return new Result
            {
                DidSucceed = false
            };
        }

        /// <summary>
        /// GetStoredCards
        /// </summary>
        /// <returns>Result<List<StoredCards>></returns>
        public async Task<Result<List<StoredCards>>> GetStoredCards()
        {
            var storedCards = new List<StoredCards>();
            // Awaited outside the try, without a DidSucceed check.
            var response = await GetRequest(GoConstants.GoUrls.StoredCards, true, null, true);
            try
            {
                // The whole body must be a JSON array of StoredCards. Any other shape, or a null
                // ResponseObject, throws into the catch.
                storedCards = JsonConvert.DeserializeObject<List<StoredCards>>
                    (await response.ResponseObject.Content.ReadAsStringAsync());
                return new Result<List<StoredCards>>
                {
                    DidSucceed = true,
                    ResponseObject = storedCards
                };

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result<List<StoredCards>>
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }

        /// <summary>
        /// UpdateStoredPaymentRequest
        /// </summary>
        /// <returns>Task.</returns>
        protected virtual StoredPaymentPayload buildStoredPaymentPayload()
        {
            // The item must be set on UserManager.Instance before UpdatePersonStoredPayment is
            // called; a null item throws on the first field read.
            var updateItem = UserManager.Instance.StoredPaymentUpdateItem;

            // Exactly six fields are copied from the update item, and nothing else from it reaches
            // the request.
            var storedPaymentPayload = new StoredPaymentPayload
            {
                AccountName = updateItem.AccountName,
                AccountNumber = updateItem.AccountNumber,
                Default = updateItem.Default,
                Expiration = updateItem.Expiration,
                PaymentMethodCode = updateItem.PaymentMethodCode,
                PaymentMethodType = updateItem.PaymentMethodType
            };

            return storedPaymentPayload;
        }

        /// <summary>
        /// GetApiVersioning
        /// </summary>
        /// <returns>Task.</returns>
        public virtual async Task<Result<GoApiVersion>> GetApiVersioning()
        {
            // Returned as a successful result when data.data has values but no "versions" node, so
            // success does not guarantee any versions were parsed.
            var apiData = new GoApiVersion();
            // Awaited outside the try, so GetRequest exceptions are not caught here.
            var response = await GetRequest(GoConstants.GoUrls.GetApiVersioning, true, null, true);
            try
            {
                if(response != null)
                {
                    if(response?.ResponseObject != null)
                    {
                        if (response?.ResponseObject?.Content != null)
                        {
                            var content = await response.ResponseObject.Content.ReadAsStringAsync();
                            // Parse throws on a body that is not a JSON object, which lands in the
                            // catch.
                            var jsonObj = JObject.Parse(content);
                            if (jsonObj != null)
                            {
                                if (jsonObj["data"] != null)
                                {
                                    var dataContent = jsonObj["data"];
                                    if (dataContent != null)
                                    {
                                        if (dataContent != null && dataContent.HasValues)
                                        {
                                            // Needs a non-empty nested object. For
                                            // {"data":{"data":{"versions":{...}}}} the versions
                                            // node is parsed; for {"data":{}} or
                                            // {"data":{"data":{}}} HasValues is false and the
                                            // result is a failure.
                                            if (dataContent["data"]?.HasValues ?? false)
                                            {
                                                // A missing "versions" key gives null here, which
                                                // skips the deserialization but still returns
                                                // success.
                                                var dataNode = dataContent["data"]["versions"];
                                                if (dataNode != null)
                                                {
                                                    // The versions node is turned back into text and
                                                    // deserialized as GoApiVersion.
                                                    apiData = JsonConvert.DeserializeObject<GoApiVersion>(dataNode.ToString());
                                                }

                                                return new Result<GoApiVersion>
                                                {
                                                    DidSucceed = true,
                                                    ResponseObject = apiData
                                                };
                                            }
                                        }
                                        // Reached when "data" or its inner "data" has no values.
                                        return new Result<GoApiVersion>
                                        {
                                            DidSucceed = false,
                                            ResponseObject = null
                                        };
                                    }
                                    else
                                    {
                                        return new Result<GoApiVersion>
                                        {
                                            DidSucceed = false,
                                            ResponseObject = null
                                        };
                                    }
                                }
                                // Reached when the body has no "data" key at all.
                                return new Result<GoApiVersion>
                                {
                                    DidSucceed = false,
                                    ResponseObject = null
                                };
                            }
                            else
                            {
                                return new Result<GoApiVersion>
                                {
                                    DidSucceed = false,
                                    ResponseObject = null
                                };
                            }
                        }
                    }
                }
                // Reached when the response, its ResponseObject or its Content is null.
                return new Result<GoApiVersion>
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
            catch (Exception ex)
            {
                // Parse and deserialization errors end here as a failure with no data.
                GoAppCenter.Instance.SendException(ex);
                return new Result<GoApiVersion>
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }
    }
}
