/*
 * Calls the backend for member-profile data and wraps each answer in a Result. It covers the
 * signed-in member's person and user records, passenger listing, adding and deleting, account
 * lookup by mobile number or email, OTP send and verify, password reset, seat preferences, and
 * lookup lists of dialing codes, banks and MAC entries. Most public methods format a GoUrls or
 * Urls template, await the inherited GetRequest, PostRequest or PutRequest, parse the JSON body
 * and read its "data" property. Several results are also cached on GoResourceManager.GoInstance.
 * The UserDetails that GetMemberProfile caches there supply the person key that the passenger
 * calls fall back to or send. Exceptions while reading or parsing the response go to
 * GoAppCenter.Instance.SendException and end as a failed Result, while many methods return null
 * instead of a Result on a 404.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using Quabevik.MelnoRia.Services.GoConstants;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using Plugin.Toasts;
using Managers = MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;




namespace Quabevik.MelnoRia.Services.Services
{
   public partial class GoResourceService : ResourceService, IGoResourceService
    {
        /// <summary>
        /// Fetches the passengers saved under the current person and caches them on
        /// GoResourceManager.GoInstance.GoPassengers. A 404 gives a failed Result. A body without
        /// "data" gives a successful Result with an empty list and leaves the cache as it was.
        /// </summary>
        public async Task<Result> GetPassengerList()
        {
            // Starts empty so a response without "data" still yields a non-null list.
            List<GoPassenger> lstPassengrs = new List<GoPassenger>();
           
            // Prefers the key on the UserManager profile and falls back to the one in the
            // UserDetails that GetMemberProfile cached. Without either source set, the URL is
            // built with an empty key.
            var personkey = Managers.UserManager.Instance.Profile.Person.Key != null ? Managers.UserManager.Instance.Profile.Person.Key : GoResourceManager.GoInstance.UserDetails.personKey;
            // The request is awaited before the try, so only the status check and parsing below
            // are covered by the catch.
            var passengerResponse = await GetRequest(string.Format(GoUrls.GetPassengerList, personkey),true,null,false);

            try
            {
                if(passengerResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return new Result {DidSucceed = false, ResponseObject = null};
                }
                var personContent = await passengerResponse.ResponseObject.Content.ReadAsStringAsync();
                JToken getData = JObject.Parse(personContent)["data"];

                if(getData !=null)
                {
                    lstPassengrs = getData.ToObject<List<GoPassenger>>();
                    // Replaces the whole cached list, not a merge, so passengers missing from this
                    // response drop out of the cache.
                    GoResourceManager.GoInstance.GoPassengers = lstPassengrs;
                }

                return new Result { DidSucceed = true, ResponseObject = lstPassengrs};
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result { DidSucceed = false, ResponseObject = null };
        }

        /// <summary>
        /// Deletes one passenger by id. An empty or null PersonKey is replaced with the current
        /// member's key, so callers may pass "" to mean the signed-in user. The server's
        /// MelnoRiaResponseObject is returned, or an empty one when "data" is absent.
        /// </summary>
        public async Task<Result> DeletePassenger(string PersonKey, long PassengerId)
        {
            MelnoRiaResponseObject responseData = new MelnoRiaResponseObject();

            if (string.IsNullOrEmpty(PersonKey))
            {
                // Uses the same fallback order as GetPassengerList: profile key first, then the
                // cached UserDetails.personKey.
                PersonKey = Managers.UserManager.Instance.Profile.Person.Key != null ? Managers.UserManager.Instance.Profile.Person.Key : GoResourceManager.GoInstance.UserDetails.personKey;
            }
            var passengerResponse = await PostRequest(string.Format(GoUrls.DeletePassenger, PersonKey, PassengerId), true, null, false, false);

            try
            {
                if (passengerResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return new Result { DidSucceed = false, ResponseObject = null };
                }
                var personContent = await passengerResponse.ResponseObject.Content.ReadAsStringAsync();

                JToken getData = JObject.Parse(personContent)["data"];

                if (getData != null)
                {
                    responseData = getData.ToObject<MelnoRiaResponseObject>();
                }

                // Success here only means a body was read and parsed, so the server's own verdict
                // has to be read from the returned object's fields.
                return new Result { DidSucceed = true, ResponseObject = responseData };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }

            return new Result { DidSucceed = false, ResponseObject = null };
        }

        /// <summary>
        /// Adds a passenger, or sends a PassengerId along with the details when one is set. The
        /// details go as a form-style query string inside the AddPassenger URL. Failed requests
        /// surface as toasts, while only a 404 or an exception gives DidSucceed false. Every other
        /// path reports success, so callers must check ResponseObject for null to tell a saved
        /// passenger from a rejected one.
        /// </summary>
        public async Task<Result> PostPassenger(GoPassenger payload)
        {

            // Dates go as year-month-day, so a birth date of 5 March 1990 is sent as 1990-03-05,
            // with no time part.
            string DOB = payload.DateOfBirth.ToString("yyyy-MM-dd");

                 // Each text value passes through EscapeQueryValue so that spaces or '&' in a name
                 // cannot break the query. IsWheelChairRequired is a bool formatted as "True" or
                 // "False". PersonKey always comes from the cached UserDetails, not from the
                 // UserManager profile.
                 string postData = string.Format(
                       "DateOfBirth={0}"
                           + "&FirstName={1}"
                           + "&Gender={2}"
                           + "&IsWheelChairRequired={3}"
                           + "&LastName={4}"
                           + "&Nationality={5}"
                           + "&Title={6}"
			   + "&PersonKey={7}",
                       DOB,
                      EscapeQueryValue(payload.FirstName),
                      EscapeQueryValue(payload.Gender),
                      payload.IsWheelChairRequired,
                      EscapeQueryValue(payload.LastName),
                      EscapeQueryValue(payload.Nationality),
                      EscapeQueryValue(payload.Title),EscapeQueryValue(GoResourceManager.GoInstance.UserDetails.personKey));

            // A zero id is left out of the query entirely, so PassengerId only reaches the server
            // for a nonzero value such as 42, which appends "&PassengerId=42".
            if (payload.PassengerId != 0)
            {
                postData = postData + "&PassengerId=" + payload.PassengerId;
            }
            
            MelnoRiaResponseObject responseData = new MelnoRiaResponseObject();

           
            // The whole postData string fills the AddPassenger template, so it travels in the URL;
            // the request body argument is null.
            var passengerResponse = await PostRequest(string.Format(GoUrls.AddPassenger,postData),true,null,false,false);

            try
            {
                if (passengerResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return new Result { DidSucceed = false, ResponseObject = null };
                }
                var personContent = await passengerResponse.ResponseObject.Content.ReadAsStringAsync();

                JToken getData = JObject.Parse(personContent)["data"];

                if(getData != null)
                {
                    responseData = getData.ToObject<MelnoRiaResponseObject>();
                    // The server's IsSuccess flag picks one of three outcomes: the parsed object
                    // on success, or a toast and a null ResponseObject in the two failure cases
                    // below.
                    if (responseData.IsSuccess)
                    {
                        
                        return new Result { DidSucceed = true, ResponseObject = responseData };
                    }
                    else if (!responseData.IsSuccess && !string.IsNullOrEmpty(responseData.Message))
                    {
                        // A failure with a message is shown to the user as a duplicate passenger,
                        // whatever the message text says.
                        ToastManager.Instance.ShowToast(new Toast {Title="Passengers", Description="Passenger is already added",Type = ToastNotificationType.Info});
                        return new Result { DidSucceed = true, ResponseObject = null };
                    }
                    else if(!responseData.IsSuccess && string.IsNullOrEmpty(responseData.Message))
                    {
                        // A failure with no message is shown as missing required fields.
                        ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error, Title = AppResources.RequiredFields,Description="Please fill required fields" });
                        return new Result { DidSucceed = true, ResponseObject = null };
                    }
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ResponseObject = null };
            }

            // Reached when "data" is absent, so that case also reports success with a null object.
            return new Result { DidSucceed = true, ResponseObject = null };
        }

        /// <summary>
        /// Loads the signed-in member by fetching the person record and then the user record. Each
        /// answer is validated before the next step, and IsRunning is cleared when either check
        /// fails. Both bodies then go to UserManagerServiceHelper.ParseAndLoad. The person "data"
        /// is also kept as GoResourceManager.GoInstance.UserDetails, the source of the fallback
        /// person key used by the passenger methods and of the key sent by PostPassenger.
        /// </summary>
        public virtual async Task<Result> GetMemberProfile()
        {
            UserDetails userDetails = new UserDetails();
            var personResponse = await GetRequest(Urls.Person,true,null, true);

            // The person response is validated before the user request is made, so a failed person
            // call never triggers the second request.
            var validatePersonResponse = await ValidateResponse(personResponse);

            if (!validatePersonResponse.DidSucceed)
            {
                IsRunning = false;
                return validatePersonResponse;
            }
          
            var userResponse = await GetRequest(Urls.User,true,null,false);

            var validateuserResponse = await ValidateResponse(userResponse);

            if (!validateuserResponse.DidSucceed)
            {
                IsRunning = false;
                return validateuserResponse;
            }
            try
            {
                var personContent = await personResponse.ResponseObject.Content.ReadAsStringAsync();
                var userContent = await userResponse.ResponseObject.Content.ReadAsStringAsync();

                UserManagerServiceHelper userManagerServiceHelper = new UserManagerServiceHelper();
                
                // Argument order matters: the user JSON goes first and the person JSON second.
                userManagerServiceHelper.ParseAndLoad(JObject.Parse(userContent), JObject.Parse(personContent));
                
                // The person body is parsed a second time here to pull out just its "data" for
                // UserDetails.
                JToken getData = JObject.Parse(personContent)["data"];

                if (getData != null)
                {
                    userDetails = getData.ToObject<UserDetails>();
                    // The cache is only overwritten when "data" is present. Otherwise the previous
                    // UserDetails stay, and an empty UserDetails is returned with success.
                    GoResourceManager.GoInstance.UserDetails = userDetails;
                }

                return new Result {  DidSucceed = true,  ResponseObject = userDetails };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            
            return new Result { DidSucceed = false, ResponseObject = null };
        }

        /// <summary>
        /// Looks up an account by mobile number or username and returns only its LastPersonKey. A
        /// 404 returns null rather than a Result.
        /// </summary>
        public async Task<Result> GetPersonKey(string username)
        {           
            MailIdetails getDetails = new MailIdetails();
          
            var userResponse = await PostRequest(string.Format(GoUrls.GetEmailIdFromMobileNumber, EscapeQueryValue(username)), true, null, false, false);

            try
            {
                if (userResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
                var userContent = await userResponse?.ResponseObject?.Content?.ReadAsStringAsync();

                if (userContent != null)
                {
                    JToken getData = JObject.Parse(userContent)["data"];
                    // JSON null and an empty string both print as "", so "data": null or "data":
                    // "" ends with success and an empty-string ResponseObject rather than a key.
                    if (getData.ToString().Length > 0)
                    {
                        getDetails = getData.ToObject<MailIdetails>();
                        return new Result { DidSucceed = true, ResponseObject = getDetails.LastPersonKey };
                    }
                    // An empty string here means "no account found" while still counting as
                    // success, so callers must test the value, not DidSucceed alone.
                    return new Result { DidSucceed = true , ResponseObject="" };
                }
                return new Result { DidSucceed = false, ResponseObject = null };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ResponseObject = null };
            }
        }

        /// <summary>
        /// Uses the same lookup endpoint as GetPersonKey but returns the whole MailIdetails object.
        /// The body is read only when the response reports DidSucceed and has content; otherwise
        /// the method falls through to a failed Result.
        /// </summary>
        public async Task<Result> FindUser(string username)
        {
            MailIdetails getDetails = new MailIdetails();

            var userResponse = await PostRequest(string.Format(GoUrls.GetEmailIdFromMobileNumber, EscapeQueryValue(username)), true, null, false, false);

            try
            {
                if(userResponse?.ResponseObject?.Content != null && userResponse !=null && userResponse.DidSucceed)
                {
                    if (userResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                    {
                        // A 404 gives null instead of a Result, so callers need a null check
                        // before reading DidSucceed.
                        return null;
                    }
                    var userContent = await userResponse.ResponseObject.Content.ReadAsStringAsync();
                    JToken getData = JObject.Parse(userContent)["data"];
                    if (getData.ToString().Length > 0)
                    {
                        getDetails = getData.ToObject<MailIdetails>();
                        return new Result { DidSucceed = true, ResponseObject = getDetails };
                    }
                    // As in GetPersonKey, an empty "data" gives success with "" as the "not found"
                    // marker.
                    return new Result { DidSucceed = true , ResponseObject = ""};
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new Result { DidSucceed = false, ResponseObject = null };
        }

        /// <summary>
        /// Asks the server to email an OTP and returns the raw response body as a string. The
        /// status code is not checked, so any answer with a readable body counts as success.
        /// </summary>
        public async Task<Result> SendOTPonEmailId(string EmailId)
        {
            var userResponse = await GetRequest(string.Format(GoUrls.SendOtpInEmailID, EscapeQueryValue(EmailId)), true);
            try
            {
                var userContent = await userResponse.ResponseObject.Content.ReadAsStringAsync();
                return new Result { DidSucceed = true, ResponseObject = userContent };

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ResponseObject = null };
            }
        }

        /// <summary>
        /// Checks an emailed OTP and returns the raw "data" token, which is null if the body has no
        /// "data". A 404 returns null instead of a Result.
        /// </summary>
        public async Task<Result> ValidateOTPSentOnEmail(string emailId, string uid)
        {
            var userResponse = await GetRequest(string.Format(GoUrls.VerifyOTPSentOnEmailId, EscapeQueryValue(emailId), EscapeQueryValue(uid)), true);
            try
            {
                if (userResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
                var userContent = await userResponse.ResponseObject.Content.ReadAsStringAsync();
                JToken getData = JObject.Parse(userContent)["data"];

                return new Result { DidSucceed = true, ResponseObject = getData };

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ResponseObject = null };
            }
        }


        /// <summary>
        /// Requests an OTP for a mobile number. isRegister is formatted into the URL as "True" or
        /// "False". The parsed ForgotPasswordOTP is returned, or an empty one when "data" is
        /// absent.
        /// </summary>
        public async Task<Result> GetOTP(string toMobile,bool isRegister)
        {
            ForgotPasswordOTP otpDetails = new ForgotPasswordOTP();
            var userResponse = await PostRequest(string.Format(GoUrls.SendOTPFormMobile, EscapeQueryValue(toMobile),isRegister), true, null, false, false);
            try
            {
                // The null-conditional checks let a null response skip the 404 test. The next
                // condition then fails, and the method ends with a failed Result.
                if (userResponse?.ResponseObject?.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
                if (userResponse?.ResponseObject?.Content !=null && userResponse !=null && userResponse.DidSucceed)
                {
                    var userContent = await userResponse.ResponseObject?.Content?.ReadAsStringAsync();
                    JToken getData = JObject.Parse(userContent)["data"];
                    if (getData != null)
                    {
                        otpDetails = getData.ToObject<ForgotPasswordOTP>();
                    }
                    return new Result { DidSucceed = true, ResponseObject = otpDetails };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new Result { DidSucceed = false, ResponseObject = null };
        }
        /// <summary>
        /// Updates the email address stored under a person-email key, sending the address as the
        /// PUT body. Success depends only on PutRequest returning a non-null object, since no
        /// status code is read.
        /// </summary>
        public async Task<Result> UpdateEmailInGoStarProfile(string personEmailAddressKey, string Email )
        {
            try
            {
                var content = new GoEmailUpdateData { email = Email };

                string url = string.Format(GoUrls.UpdateEmailInGoStarProfile, personEmailAddressKey);
                // The request sits inside the try, unlike most methods here, so a throwing
                // PutRequest also reaches the catch and its toast.
                var userResponse = await PutRequest(url, true, content, true, true);

                if (userResponse != null)
                {
                    return new Result { DidSucceed = true };
                }
                else
                {
                    return new Result { DidSucceed = false };
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                // The user sees a generic retry message in addition to the exception being
                // reported.
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = ToastNotificationType.Info,
                    Title = "Alert",
                    Description="There is some problem ,please try again later "
                });
                return new Result { DidSucceed = false };
            }
        }

        /// <summary>
        /// Checks whether an email address already belongs to an account. A registered address
        /// gives the server message in ResponseObject and the agent name in OriginalMessage. An
        /// unregistered address, or an empty "data", gives "" in both fields, and DidSucceed is
        /// true in both cases. A 404 returns null.
        /// </summary>
        public async Task<Result> EmailRegistered(string Email)
        {
            IsRegisteredUser isRegisterEmail = new IsRegisteredUser();
            var userResponse = await PostRequest(string.Format(GoUrls.CheckEmailValidator, EscapeQueryValue(Email)), true, null, false, false);
            try
            {
                if (userResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
                var userContent = await userResponse.ResponseObject.Content.ReadAsStringAsync();
                JToken getData = JObject.Parse(userContent)["data"];
                if (getData.ToString().Length > 0)
                {
                    isRegisterEmail = getData.ToObject<IsRegisteredUser>();
                    if (isRegisterEmail.IsRegistered)
                        return new Result { DidSucceed = true, ResponseObject = isRegisterEmail.Message, OriginalMessage = isRegisterEmail.AgentName };
                    else
                        return new Result { DidSucceed = true, ResponseObject = "", OriginalMessage = "" };
                }
                return new Result { DidSucceed = true, ResponseObject = "", OriginalMessage = "" };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ResponseObject = null };
            }
        }


        /// <summary>
        /// Mobile-number counterpart of EmailRegistered, with the same result shape: message and
        /// agent name when registered, empty strings when not, and null on a 404.
        /// </summary>
        public async Task<Result> MobileRegistered(string PhoneNumber)
        {
            // Holds the mobile-number lookup result despite its name.
            IsRegisteredUser isRegisterEmail = new IsRegisteredUser();
            var userResponse = await PostRequest(string.Format(GoUrls.CheckMobileNumberValidator, EscapeQueryValue(PhoneNumber)), true, null, false, false);


            try
            {
                if (userResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
                var userContent = await userResponse.ResponseObject.Content.ReadAsStringAsync();
                JToken getData = JObject.Parse(userContent)["data"];
                if (getData.ToString().Length > 0)
                {
                    isRegisterEmail = getData.ToObject<IsRegisteredUser>();
                    if (isRegisterEmail.IsRegistered)
                        return new Result { DidSucceed = true, ResponseObject = isRegisterEmail.Message, OriginalMessage = isRegisterEmail.AgentName };
                    else
                        return new Result { DidSucceed = true, ResponseObject = "", OriginalMessage = "" };
                }
                return new Result { DidSucceed = true, ResponseObject = "", OriginalMessage = "" };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ResponseObject = null };
            }
        }
        /// <summary>
        /// Saves a seat location and preference for a person through a GET request. The three
        /// values go into the URL without EscapeQueryValue. The raw "data" token is returned, or
        /// null on a 404.
        /// </summary>
        public async Task<Result> SetSeatPreferences(string seatlocation,string seatpreference,string personKey)
        {
            // Never used after being created; the method returns the raw token instead.
            UserSeatPreference setUserPreference = new UserSeatPreference();
          
            var userResponse = await GetRequest(string.Format(GoUrls.UserSetSeatPreference, seatlocation, seatpreference, personKey), true, null, false);
            try
            {
                if (userResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
                var userContent = await userResponse.ResponseObject.Content.ReadAsStringAsync();
                JToken getData = JObject.Parse(userContent)["data"];
                return new Result { DidSucceed =  true, ResponseObject = getData };

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ResponseObject = null };
            }
        }

        /// <summary>
        /// Reads a person's seat preferences as a typed list. A missing "data" gives success with
        /// an empty list, and a 404 gives null instead of a Result.
        /// </summary>
        public async Task<Result<List<UserSeatPreference>>> GetSeatPreferences(string personKey)
        {         
            List<UserSeatPreference> getDetails = new List<UserSeatPreference>();
            var userResponse = await GetRequest(string.Format(GoUrls.UserGetSeatPreference, personKey), true, null, false);
            try
            {
                if (userResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
                var userContent = await userResponse.ResponseObject.Content.ReadAsStringAsync();
                JToken getData = JObject.Parse(userContent)["data"];
                if (getData!= null)
                {
                    getDetails = getData.ToObject<List<UserSeatPreference>>();
                }
                return new Result<List<UserSeatPreference>> { DidSucceed = true, ResponseObject = getDetails };

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result<List<UserSeatPreference>> { DidSucceed = false, ResponseObject = null };
            }
        }
        /// <summary>
        /// Verifies a mobile OTP and returns the raw "data" token. The otp fills the first URL
        /// placeholder and the mobile number the second, the reverse of the parameter order.
        /// </summary>
        public async Task<Result> VerifyOTP(string mobileNumber, string otpNumber)
        {
            var userResponse = await PostRequest(string.Format(GoUrls.VerifyOTP, EscapeQueryValue(otpNumber),EscapeQueryValue(mobileNumber)), true, null, false, false);
            try
            {
                if (userResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
                var userContent = await userResponse.ResponseObject.Content.ReadAsStringAsync();
                JToken getData =  JObject.Parse(userContent)["data"];
                return new Result { DidSucceed = true, ResponseObject = getData};

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ResponseObject = null };
            }
        }

        /// <summary>
        /// A missing "data" still returns success with an empty MelnoRiaResponseObject. The outcome
        /// has to be read from its fields.
        /// </summary>
        public async Task<Result> ResetPassword(string agentName,string password)
        {
            MelnoRiaResponseObject otpDetails = new MelnoRiaResponseObject();
            // The agent name goes escaped into the URL, while the new password travels in the
            // request body as a newPassword property, not in the query string.
            var userResponse = await PostRequest(string.Format(GoUrls.ResetUserPassword, EscapeQueryValue(agentName)), true, new { newPassword = password }, false, false);
            try
            {
                if (userResponse.ResponseObject.StatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
                var userContent = await userResponse.ResponseObject.Content.ReadAsStringAsync();
                JToken getData = JObject.Parse(userContent)["data"];
                if (getData != null)
                {
                    otpDetails = getData.ToObject<MelnoRiaResponseObject>();
                }
                return new Result { DidSucceed = true, ResponseObject = otpDetails };

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                GoAppCenter.Instance.SendException(ex);
                return new Result { DidSucceed = false, ResponseObject = null };
            }
        }


        /// <summary>
        /// Fetches the international dialing-code list and caches it on
        /// GoResourceManager.GoInstance.ISDCodes. Parsing happens only when the response reports
        /// DidSucceed and has content; otherwise the result is a failure. A missing "data" gives
        /// success with an empty list and leaves the cache unchanged.
        /// </summary>
        public virtual async Task<Result<List<ISDCode>>> GetISDCode()
        {
            List<ISDCode> iSDCODE = new List<ISDCode>();

            var isdCode = await GetRequest(GoUrls.GetISDCode,true,null, true);
            try
            {
                if (isdCode?.ResponseObject?.Content != null && isdCode != null && isdCode.DidSucceed)
                {
                    var userContent = await isdCode.ResponseObject.Content.ReadAsStringAsync();
                    JToken getData = JObject.Parse(userContent)["data"];
                    if (getData != null)
                    {
                        iSDCODE = getData.ToObject<List<ISDCode>>();
                        GoResourceManager.GoInstance.ISDCodes = iSDCODE;
                    }

                    return new Result<List<ISDCode>> { DidSucceed = true, ResponseObject = iSDCODE };
                }

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new Result<List<ISDCode>> { DidSucceed = false, ResponseObject = null };

        }


        /// <summary>
        /// Same flow as GetISDCode for the net-banking list, cached on
        /// GoResourceManager.GoInstance.BankListss.
        /// </summary>
        public virtual async Task<Result<List<BankList>>> GetNetBankList()
        {
            List<BankList> bankList = new List<BankList>();

            var banklist = await GetRequest(GoUrls.NetBankList, true,null, true);
            try
            {
                if (banklist?.ResponseObject?.Content != null && banklist != null && banklist.DidSucceed)
                {
                    var userContent = await banklist.ResponseObject.Content.ReadAsStringAsync();
                    JToken getData = JObject.Parse(userContent)["data"];
                    if (getData != null)
                    {
                        bankList = getData.ToObject<List<BankList>>();
                        // Assigned only when "data" is present, so an older cached list survives a
                        // response without it.
                        GoResourceManager.GoInstance.BankListss = bankList;
                    }

                    return new Result<List<BankList>> { DidSucceed = true, ResponseObject = bankList };
                }

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new Result<List<BankList>> { DidSucceed = false, ResponseObject = null };

        }
        /// <summary>
        /// Same flow as GetISDCode for the MacList entries, cached on
        /// GoResourceManager.GoInstance.MacListss.
        /// </summary>
        public virtual async Task<Result<List<MacList>>> GetMacList()
        {
            List<MacList> macList = new List<MacList>();

            var maclist = await GetRequest(GoUrls.MacList, true,null, true);
            try
            {
                if (maclist?.ResponseObject?.Content != null && maclist != null && maclist.DidSucceed)
                {
                    var userContent = await maclist.ResponseObject.Content.ReadAsStringAsync();
                    JToken getData = JObject.Parse(userContent)["data"];
                    if (getData != null)
                    {
                        macList = getData.ToObject<List<MacList>>();
                        // As with the bank list, the cache changes only when "data" is present.
                        GoResourceManager.GoInstance.MacListss = macList;
                    }
                    return new Result<List<MacList>> { DidSucceed = true, ResponseObject = macList };
                }

            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return new Result<List<MacList>> { DidSucceed = false, ResponseObject = null };

        }

        /// <summary>
        /// Turns any value into a percent-encoded query value, so reserved characters cannot split
        /// or end a parameter. For example, "Mary Ann" becomes "Mary%20Ann" and "a&amp;b" becomes
        /// "a%26b". Non-string values use their ToString form first, so the long 42 becomes "42".
        /// </summary>
        private static string EscapeQueryValue(object value)
        {
            // Convert.ToString returns an empty string for null, so a null argument ends up as ""
            // below rather than throwing.
            var text = Convert.ToString(value);
            return string.IsNullOrEmpty(text) ? string.Empty : Uri.EscapeDataString(text);
        }
    }
}
