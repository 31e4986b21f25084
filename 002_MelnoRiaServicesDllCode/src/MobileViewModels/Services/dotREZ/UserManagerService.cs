/*
 * Manages a member account over the network: registration, login and logout, profile edits, stored
 * payments, travel documents and bookings. Most operations share the inherited IsRunning flag as a
 * one-at-a-time guard. Each sends a request through the NetworkService helpers, checks it with
 * ValidateResponse and, on success, passes the JSON body to UserManagerServiceHelper or
 * BookingServiceHelper, which parse it into the UserManager singleton and raise notifications.
 * Several operations chain into others after clearing the flag: login loads the member profile,
 * and document or payment edits reload their lists, so the flag must be false before each nested
 * call. Edits are staged on UserManager, as the pending profile and update items, and the
 * protected builders turn them into payloads or HTTP requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Account;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.Helpers;
using MelnoRia.Services.Models;
using Newtonsoft.Json.Linq;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.GoConstants;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ
{
    /// <summary>
    /// Request sending, response validation and error extraction come from NetworkService. Every
    /// public method is virtual, so a registered subclass can replace single steps.
    /// </summary>
    public class UserManagerService : NetworkService, IUserManagerService
    {
        #region Properties

        /// <summary>
        /// Set while FetchBookings runs. A second call during that time returns at once without
        /// sending a request.
        /// </summary>
        public virtual bool IsBookingsFetchRunning { get; set; }
        /// <summary>
        /// Set while GetBookingStateless runs. It is kept separate from IsBookingsFetchRunning so
        /// FetchBookings can call GetBookingStateless for each booking without blocking itself.
        /// </summary>
        public virtual bool IsBookingFetchRunning { get; set; }
        public virtual bool IsLoginUserRunning { get; set; }

		#endregion

		#region Singleton Implementation

		/// <summary>
		/// Holds the result of the first dependency-service lookup. If that lookup returns null,
		/// the getter looks it up again on the next read.
		/// </summary>
		private static IUserManagerService _instance;
        /// <summary>
        /// Resolved lazily from DependencyService. Callers get whatever implementation is
        /// registered for IUserManagerService, which need not be this exact class.
        /// </summary>
        public static IUserManagerService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = DependencyService.Get<IUserManagerService>();
                }
                return _instance;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates the account, then logs in with the same username and password under a fixed
        /// domain. A successful registration therefore leaves the user signed in with the profile
        /// loaded. A failed create call returns its validation result, and a failed login returns
        /// the login result.
        /// </summary>
        public virtual async Task<Result> RegisterUser(RegisterUserPayload payload)
        {
            // Every guarded method below follows the same pattern. If IsRunning is already set,
            // the method returns a failure without sending anything and leaves the flag to the
            // call that set it.
            if (IsRunning)
            {
                return new Result { DidSucceed = false };
            }
            IsRunning = true;
            var responseResult = await PostRequest(Urls.User, true, payload, true);
            // Cleared before the login call because LoginUser returns a failure immediately while
            // IsRunning is set.
            IsRunning = false;

            // Validation runs after the flag is cleared, so a failed validation still leaves the
            // service free for the next call.
            var validationResult = await ValidateResponse(responseResult, false);
            if (!validationResult.DidSucceed)
            {
                return validationResult;
            }
            try
            {
                // LoginUser also fetches the member profile and raises the login notification, so
                // nothing more is loaded here.
                var result = await LoginUser(new LoginCredentials
                {
                    Credentials = new CredentialsModel
                    {
                        Username = payload.Username,
                        Password = payload.Password,
                        Domain = "WWW"
                    }
                });
                IsRunning = false;
                if (!result.DidSucceed)
                {
                    return result;
                }

                // Locally stored boarding passes are deleted once the new account is signed in.
                var helper = new UserManagerServiceHelper();
                helper.DeleteUserBoardingPasses();
                return new Result { DidSucceed = true };
            }
            catch (Exception e)
            {
                // Only an exception from the login chain reaches this point. It is reported, and
                // the login parsing error message is returned.
                GoAppCenter.Instance.SendException(e);
                IsRunning = false;
                return new Result { DidSucceed = false, ErrorMessage = AppResources.LoggingInParsingError };
            }
        }

        /// <summary>
        /// Exchanges credentials for a token, writes the credentials to secure storage, loads the
        /// member profile, then notifies listeners. With no payload, it logs in again using the
        /// username from the current profile. The password comes from the profile or, failing that,
        /// from secure storage, and a missing value becomes an empty string.
        /// </summary>
        public virtual async Task<Result> LoginUser(LoginCredentials payload = null)
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = false };
            }
            if (payload == null)
            {
                // The profile password is used first. Secure storage is read only when that
                // password is null or empty.
                var secureStoredPassword = UserManager.Instance.Profile?.Password;
                if (string.IsNullOrEmpty(secureStoredPassword))
                {
					var credentialsAccount = UserManager.Instance.RetrieveSecureCredentials();
					// Both stored fields must pass CheckNullString before the stored password is
					// used. The stored username is not used; the username always comes from the
					// profile.
					if (credentialsAccount != null && 
                        credentialsAccount.UserName.CheckNullString(false) && 
                        credentialsAccount.Password.CheckNullString(false))
					{
                        secureStoredPassword = credentialsAccount.Password;
					}
                }

                payload = new LoginCredentials
                {
                    Credentials = new CredentialsModel
                    {
                        Username = UserManager.Instance.Profile?.User?.Username ?? string.Empty,
                        Password = secureStoredPassword ?? string.Empty
                    }
                };
			}

            IsRunning = true;
            // DomainSettings supplies MaxFailedLoginAttempts for the check below.
            var resource = ResourcesManager.Instance.DomainSettings;

            // The counters are per username. Trying a different username from the previous attempt
            // resets the failed count and clears the forgot-password offer.
            if (UserManager.Instance.PreviouslLoginAttemptUsername != payload.Credentials.Username)
            {
                UserManager.Instance.PreviouslLoginAttemptUsername = payload.Credentials.Username;
                UserManager.Instance.ForgotPasswordOffer = false;
                UserManager.Instance.FailedLoginAttempts = 0;
            }
            // One attempt short of the limit, the request is skipped once and the caller gets a
            // failure with ForgotPasswordOffer set. Example: with MaxFailedLoginAttempts 3 and
            // FailedLoginAttempts 2, the first call returns here; a retry with the same username
            // finds the offer set and posts the request. If DomainSettings is null, the right side
            // is null and the comparison is false, so no offer is made.
            if (UserManager.Instance.FailedLoginAttempts == resource?.MaxFailedLoginAttempts - 1 &&
                !UserManager.Instance.ForgotPasswordOffer)
            {
                UserManager.Instance.ForgotPasswordOffer = true;
                IsRunning = false;
                return new Result { DidSucceed = false };
            }

            var response = await PostRequest(Urls.Token, true, payload, false);
            // Cleared before GetMemberProfile below, which fails immediately while IsRunning is
            // set.
            IsRunning = false;

            var validationResult = await ValidateResponse(response, false);
            if (!validationResult.DidSucceed)
            {
                return validationResult;
            }
            var content = await response.ResponseObject.Content.ReadAsStringAsync();
            // TokenHelper parses and loads the token. A false return ends the login as a failure
            // before anything is written to secure storage.
            var parsedResult = TokenHelper.ParseAndLoad(JObject.Parse(content));
            if (!parsedResult)
            {
                return new Result { DidSucceed = false };
            }

            // A failure to write secure storage is reported but does not fail the login.
            try
            {
                GoSecureCredentialStorageHelper.Instance.StoreCredentialsSecurely(payload.Credentials.Username,
                                                                                  payload.Credentials.Password);
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
            }

            // Only an explicit failure stops the login here; a null result counts as success.
            var memberResult = await GetMemberProfile();
            if (memberResult?.DidSucceed == false)
            {
                return memberResult;
            }

            // Notify Login Successful
            var helper = new UserManagerServiceHelper();
            helper.NotifyLoginWasSuccessful(false);
            helper.DeleteUserBoardingPasses();
            return new Result { DidSucceed = true };
        }

        /// <summary>
        /// Posts to the account delete URL, formatted with the current profile username or an empty
        /// string when there is no profile. Only the server call is made; local user state is not
        /// touched.
        /// </summary>
        public virtual async Task<Result> DeleteUser()
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = false };
            }
            IsRunning = true;
            var username = UserManager.Instance.Profile?.User?.Username ?? string.Empty;
            var deleteAccountUrl = string.Format(GoUrls.AccountDelete, username);

            var response =  await PostRequest(deleteAccountUrl, true, null, false);
            IsRunning = false;

            var validationResult = await ValidateResponse(response, true);
            if (!validationResult.DidSucceed)
            {
                return validationResult;
            }

            return new Result { DidSucceed = true };
        }

		/// <summary>
		/// Posts to the retrieve-account URL with the email address formatted in. Success carries
		/// nothing beyond the DidSucceed flag.
		/// </summary>
		public virtual async Task<Result> RetrieveUser(string emailAddress)
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = false };
            }
            IsRunning = true;

            var retrieveAccountUrl = string.Format(GoUrls.RetrieveAccount, emailAddress);

			var response = await PostRequest(retrieveAccountUrl, true, null, false);
			IsRunning = false;

			var validationResult = await ValidateResponse(response, true);
			if (!validationResult.DidSucceed)
			{
                return validationResult;
			}

			return new Result { DidSucceed = true };
        }

		/// <summary>
		/// Uses the same request shape as RetrieveUser. On success it returns the raw response body
		/// as OriginalMessage and leaves reading it to the caller.
		/// </summary>
		public virtual async Task<Result> GetAgentStatus(string emailAddress)
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = false };
            }
            IsRunning = true;

            var getStatusUrl = string.Format(GoUrls.GetStatus, emailAddress);

			var response = await PostRequest(getStatusUrl, true, null, false);
            IsRunning = false;

            var validationResult = await ValidateResponse(response, true);
            var responseString = await response.ResponseObject.Content.ReadAsStringAsync();
			if (!validationResult.DidSucceed)
			{
				return validationResult;
			}

            return new Result { DidSucceed = true, OriginalMessage = responseString };
		}

        /// <summary>
        /// Sends a DELETE on the token endpoint, then clears local user data whatever the server
        /// answered. The result is success unless ResetUserData throws, in which case the first
        /// error from the token response is returned.
        /// </summary>
        public virtual async Task<Result> LogoutUser()
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = false };
            }
            IsRunning = true;

            // The response is used only to build an error if resetting local data fails.
            var response = await DeleteRequest(Urls.Token, true, null, false);
            try
            {
                var helper = new UserManagerServiceHelper();
                helper.ResetUserData();
                IsRunning = false;
                return new Result { DidSucceed = true};
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                IsRunning = false;
                return await GetFirstError(response.ResponseObject);
            }
        }

        /// <summary>
        /// Posts the password change. The finally block clears IsRunning again after the result is
        /// built.
        /// </summary>
        public virtual async Task<Result> ChangePassword(AccountChangePasswordPayload payload)
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = false };
            }
            IsRunning = true;
            var responseResult = await PostRequest(Urls.ChangePassword, true, payload, true);
            IsRunning = false;

            var validationResult = await ValidateResponse(responseResult, true);
            if (!validationResult.DidSucceed)
            {
                return validationResult;
            }
            try
            {
                return new Result { DidSucceed = true};
            }
            catch (Exception e)
            {
                GoAppCenter.Instance.SendException(e);
                return await GetFirstError(responseResult.ResponseObject);
            }
            finally
            {
                IsRunning = false;
            }
        }

        /// <summary>
        /// On success, broadcasts "ForgotPassword_Successful" through MessagingCenter with this
        /// service as sender, and also returns success.
        /// </summary>
        public virtual async Task<Result> ForgotPassword(ForgotPasswordPayload payload)
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = false };
            }
            IsRunning = true;
            var response = await PostRequest(Urls.ForgotPassword, true, payload, true);
            
            IsRunning = false;

            var validationResult = await ValidateResponse(response, false);
            if (!validationResult.DidSucceed)
            {
                return validationResult;
            }
            // Subscribers must listen for this exact message string with this service type as
            // sender to receive it.
            MessagingCenter.Send(this, "ForgotPassword_Successful");
            return new Result { DidSucceed = true};
        }

		/// <summary>
		/// Loads the member's booking list, drops expired entries, then fetches full details for
		/// each remaining booking one at a time. It stores them on UserManager.Bookings and sends a
		/// notification. A single failed detail fetch fails the whole call and leaves the stored
		/// bookings unchanged. A call made while a fetch is already running returns success with a
		/// message instead of an error.
		/// </summary>
		public virtual async Task<Result> FetchBookings()
        {
            if (!IsBookingsFetchRunning)
            {
                IsBookingsFetchRunning = true;
                var response = await GetRequest(Urls.MemberBookings, true);

                var validationResult = await ValidateResponse(response, false);
                if (validationResult.DidSucceed == false)
                {
                    IsBookingsFetchRunning = false;
                    return validationResult;
                }
                if (response != null && response.DidSucceed)
                {
                    try
                    {
                        var content = await response.ResponseObject.Content.ReadAsStringAsync();
                        var helper = new UserManagerServiceHelper();
                        var bookingDetailModel = helper.ParseMemberBookingList(JObject.Parse(content));

                        // Loops over a copy so expired entries can be removed from the original
                        // list during the loop. Example: with one booking that expired yesterday
                        // and one that expires next week, only the second remains.
                        foreach (var booking in bookingDetailModel.BookingData.ToList())
                        {
                            if (booking.ExpiredDate < DateTime.Now)
                            {
                                bookingDetailModel.BookingData.Remove(booking);
                            }
                        }
                        if (bookingDetailModel != null)
                        {
                            var bookings = new List<BookingDetail>();
                            // Each request is awaited before the next. Every call sets and then
                            // clears IsBookingFetchRunning, so the following call is not rejected.
                            foreach (var booking in bookingDetailModel.BookingData)
                            {
                                var bookingResponse =
                                await GetBookingStateless(booking.RecordLocator,
                                                          booking.BookingContact.FirstName,
                                                          booking.BookingContact.LastName);
                                if (bookingResponse.DidSucceed)
                                {
                                    // The parsed booking comes back as an object and is cast here;
                                    // a value of any other type would be added as null.
                                    bookings.Add(bookingResponse.ResponseObject as BookingDetail);
                                }
                                else
                                {
                                    IsBookingsFetchRunning = false;
                                    return new Result
                                    {
                                        DidSucceed = false
                                    };
                                }
                            }
                            // Only a non-empty list replaces UserManager.Bookings. If no bookings
                            // remain after filtering, control falls through to the failure result
                            // below.
                            if (bookings.Count() > 0)
                            {
                                UserManager.Instance.Bookings = new BookingDataModel { BookingData = bookings };
                                helper.NotifyBookingsUpdated();
                                IsBookingsFetchRunning = false;
                                return new Result { DidSucceed = true };
                            }
                        }
                        IsBookingsFetchRunning = false;
                        return new Result
                        {
                            DidSucceed = false
                        };

                    }
                    catch (Exception e)
                    {
                        GoAppCenter.Instance.SendException(e);
                        IsBookingsFetchRunning = false;
                        return await GetFirstError(response.ResponseObject);
                    }
                }
                else
                {
                    IsBookingsFetchRunning = false;
                    return await GetFirstError(response.ResponseObject);
                }
            }
            return new Result { DidSucceed = true, ErrorMessage = "Bookings fetch already in progress" };
        }

        /// <summary>
        /// Sends two GETs, person then user, and holds IsRunning across both. Both must validate
        /// before either body is read. The helper's ParseAndLoad takes the user JSON first and the
        /// person JSON second and loads them into UserManager. A parse error returns the
        /// profile-parsing message.
        /// </summary>
        public virtual async Task<Result> GetMemberProfile()
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = false };
            }
            IsRunning = true;
            var personResponse = await GetRequest(Urls.Person, true, null, true);

            var validationResult = await ValidateResponse(personResponse, false);
            if (!validationResult.DidSucceed)
            {
                IsRunning = false;
                return validationResult;
            }
            var userResponse = await GetRequest(Urls.User, true);

			validationResult = await ValidateResponse(userResponse, false);
			if (!validationResult.DidSucceed)
			{
				IsRunning = false;
                return validationResult;
			}

			try
			{
				var personContent = await personResponse.ResponseObject.Content.ReadAsStringAsync();
				var userContent = await userResponse.ResponseObject.Content.ReadAsStringAsync();
                var helper = new UserManagerServiceHelper();
                helper.ParseAndLoad(JObject.Parse(userContent), JObject.Parse(personContent));
                IsRunning = false;
                return new Result { DidSucceed = true };
			}
			catch (Exception e)
			{
				GoAppCenter.Instance.SendException(e);
				IsRunning = false;
                return new Result { DidSucceed = false, ErrorMessage = AppResources.UnableToParseUserProfile };
			}
        }


		/// <summary>
		/// Reads the stored forms of payment. When the helper returns a list, it replaces
		/// Profile.Person.FormsOfPayment, listeners are notified and member data is saved to the
		/// database. A null parse result leaves the profile unchanged and still returns success.
		/// </summary>
		public virtual async Task<Result> GetStoredPayments()
		{
			if (IsRunning)
			{
				return new Result { DidSucceed = false };
			}
			IsRunning = true;
			var response = await GetRequest(Urls.PersonStoredPayments, true);
            IsRunning = false;

			var validationResult = await ValidateResponse(response, false);
			if (!validationResult.DidSucceed)
			{
				return validationResult;
			}
			try
			{
				var content = await response.ResponseObject.Content.ReadAsStringAsync();
				var json = JObject.Parse(content);
				var helper = new UserManagerServiceHelper();
				var fops = helper.ParseFormsOfPayment(json);
				if (fops != null)
				{
                    // Needs UserManager.Instance.Profile and its Person to be set. Otherwise the
                    // assignment throws, and the catch below returns the stored-payments parse
                    // message.
                    UserManager.Instance.Profile.Person.FormsOfPayment = fops;
					helper.NotifyStoredPaymentsUpdated();
					helper.SaveMemberDataToDatabase();
				}
				return new Result { DidSucceed = true };
			}
			catch (Exception e)
			{
				GoAppCenter.Instance.SendException(e);
                return new Result { DidSucceed = false, ErrorMessage = AppResources.UnableToParsePersonStoredPayments };
			}
		}

		/// <summary>
		/// Parses only the "data" node of the response. A non-null result replaces
		/// Profile.Person.TravelDocuments and is saved to the database. Unlike stored payments, no
		/// notification is raised here.
		/// </summary>
		public virtual async Task<Result> GetTravelDocuments()
		{
			if (IsRunning)
			{
				return new Result { DidSucceed = false };
			}
			IsRunning = true;
			var response = await GetRequest(Urls.PersonTravelDocuments, true);
            IsRunning = false;

			var validationResult = await ValidateResponse(response, false);
			if (!validationResult.DidSucceed)
			{
				return validationResult;
			}
			try
			{
				var content = await response.ResponseObject.Content.ReadAsStringAsync();
				var jToken = JObject.Parse(content)?["data"];
				var helper = new UserManagerServiceHelper();
				var personTravelDocuments = helper.ParseTravelDocuments(jToken);
				if (personTravelDocuments != null)
				{
                    UserManager.Instance.Profile.Person.TravelDocuments = personTravelDocuments;
                    helper.SaveMemberDataToDatabase();
				}
				return new Result { DidSucceed = true };
			}
			catch (Exception e)
			{
				GoAppCenter.Instance.SendException(e);
                return new Result { DidSucceed = false, ErrorMessage = AppResources.UnableToParsePersonStoredDocs };
			}
		}

        /// <summary>
        /// Sends every staged profile edit as one batch, then reloads the profile. Failed responses
        /// do not stop the reload; their errors and any reload failure are collected into Errors.
        /// The pending profile is cleared only when nothing failed, so a failed save keeps the
        /// staged edits for another attempt.
        /// </summary>
        public virtual async Task<Result> SaveMemberProfileChanges()
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = false };
            }
            IsRunning = true;
            // If this check fails, IsRunning is cleared before the method returns.
            var response = await CheckNetworkAndSessionState(true);
            if (!response.DidSucceed)
            {
                IsRunning = false;
                return response.ToResult();
            }
            
            var pendingMember = GetPendingMemberModel();
            if (pendingMember == null)
            {
                return new Result { DidSucceed = true };
            }

            // Requests are added in order: addresses, then the person record, then the home phone.
            // Each builder returns null when it has nothing to send.
            var requests = new List<HttpRequestMessage>();

            var addressRquests = buildAddressUpdateRequests(pendingMember);
            if (addressRquests != null && addressRquests.Any())
            {
                requests.AddRange(addressRquests);
            }

            var personRequest = buildPersonUpdateRequest(pendingMember);
            if (personRequest != null)
            {
                requests.Add(personRequest);
            }

            var phoneNumberRequest = buildHomePhoneNumberUpdateRequest(pendingMember);
            if (phoneNumberRequest != null)
            {
                requests.Add(phoneNumberRequest);
            }

            var responses = await SendMultipleRequests(requests);
            // Cleared before GetMemberProfile, which otherwise rejects the call because IsRunning
            // is still set.
            IsRunning = false;
            if (responses == null)
            {
                return new Result { DidSucceed = false };
            }

            var errors = new List<Result>();
            // Responses with a null ResponseObject are not counted as errors; only those with a
            // non-success status code are.
            var responseMessages = responses.Where(r => r.ResponseObject != null && !r.ResponseObject.IsSuccessStatusCode)?.ToList();
            if (responseMessages.Any())
            {
                errors = await TryGetAllErrors(responseMessages.Select(f => f.ResponseObject).ToList());
            }

            // The reload runs even after partial failure, so the loaded profile shows what the
            // server holds after the batch.
            var memberResult = await GetMemberProfile();
            IsRunning = false;
            if (!memberResult.DidSucceed)
            {
                errors.Add(memberResult);
            }
            if (errors.Any())
            {
                return new Result { DidSucceed = false, Errors = errors };
            }

            UserManager.Instance.ClearPendingProfile();
            return new Result { DidSucceed = true};
		}
        
        /// <summary>
        /// Posts a travel document built from UserManager.TravelDocumentUpdateItem, which must be
        /// set before the call. It then reloads the document list through GetTravelDocuments and
        /// sends the add notification only if the reload succeeds.
        /// </summary>
        public virtual async Task<Result> AddMemberTravelDocument()
        {
			if (IsRunning)
			{
				return new Result { DidSucceed = false };
			}
			IsRunning = true;
			var payload = buildTravelDocumentPayload();
			var response = await PostRequest(Urls.PersonTravelDocuments, true, payload, true);
            IsRunning = false;

			var validationResult = await ValidateResponse(response, false);
			if (!validationResult.DidSucceed)
			{
                return validationResult;
			}
			try
			{
                // GetTravelDocuments needs IsRunning to be false, which was done right after the
                // post.
                var travelDocumentsResult = await GetTravelDocuments();
				IsRunning = false;
                if (!travelDocumentsResult.DidSucceed)
                {
                    return travelDocumentsResult;
                }

				var helper = new UserManagerServiceHelper();
				helper.NotifyAddDocWasSuccessful();
                return new Result { DidSucceed = true };
			}
			catch (Exception e)
			{
				GoAppCenter.Instance.SendException(e);
				IsRunning = false;
                return await GetFirstError(response.ResponseObject);
			}
        }

        /// <summary>
        /// Follows the same flow as adding, but PATCHes the document addressed by the update item's
        /// Key.
        /// </summary>
        public virtual async Task<Result> UpdateMemberTravelDocument()
        {
			if (IsRunning)
			{
				return new Result { DidSucceed = false };
			}
			IsRunning = true;
            var urlFormat = string.Format(Urls.PersonTravelDocumentsWithKey, UserManager.Instance.TravelDocumentUpdateItem.Key);
			var payload = buildTravelDocumentPayload();
            var response = await PatchRequest(urlFormat, true, payload, true);
            IsRunning = false;

			var validationResult = await ValidateResponse(response, false);
			if (!validationResult.DidSucceed)
			{
                return validationResult;
			}
			try
			{
				var travelDocumentsResult = await GetTravelDocuments();
				IsRunning = false;
				if (!travelDocumentsResult.DidSucceed)
				{
					return travelDocumentsResult;
				}

				var helper = new UserManagerServiceHelper();
				helper.NotifyUpdateDocWasSuccessful();
                return new Result { DidSucceed = true };
			}
			catch (Exception e)
			{
				GoAppCenter.Instance.SendException(e);
				IsRunning = false;
                return await GetFirstError(response.ResponseObject);
			}
        }

        /// <summary>
        /// Deletes the document whose Key is on TravelDocumentUpdateItem; no payload is built. On
        /// success it reloads the document list and sends the delete notification.
        /// </summary>
        public virtual async Task<Result> DeleteMemberTravelDocument()
        {
			if (IsRunning)
			{
				return new Result { DidSucceed = false };
			}
			IsRunning = true;

            var urlFormat = string.Format(Urls.PersonTravelDocumentsWithKey, UserManager.Instance.TravelDocumentUpdateItem.Key);
            var response = await DeleteRequest(urlFormat, true);
			IsRunning = false;

			var validationResult = await ValidateResponse(response, false);
			if (!validationResult.DidSucceed)
			{
                return validationResult;
			}
			try
			{
				var travelDocumentsResult = await GetTravelDocuments();
				IsRunning = false;
				if (!travelDocumentsResult.DidSucceed)
				{
					return travelDocumentsResult;
				}

				var helper = new UserManagerServiceHelper();
				helper.NotifyDeleteDocWasSuccessful();
                return new Result { DidSucceed = true };
			}
			catch (Exception e)
			{
				GoAppCenter.Instance.SendException(e);
				IsRunning = false;
                return await GetFirstError(response.ResponseObject);
			}
        }

		/// <summary>
		/// Posts a stored payment built from StoredPaymentUpdateItem, then reloads through
		/// GetStoredPayments. That reload saves the data and raises its own update notification
		/// before the add notification here.
		/// </summary>
		public virtual async Task<Result> AddPersonStoredPayment()
		{
			if (IsRunning)
			{
				return new Result { DidSucceed = false };
			}
			IsRunning = true;
			var payload = buildStoredPaymentPayload();
			var response = await PostRequest(Urls.PersonStoredPayments, true, payload, true);
            IsRunning = false;

			var validationResult = await ValidateResponse(response, false);
			if (!validationResult.DidSucceed)
			{
                return validationResult;
			}
			try
			{
				var getFopsResult = await GetStoredPayments();
				IsRunning = false;
				if (!getFopsResult.DidSucceed)
				{
					return getFopsResult;
				}

				var helper = new UserManagerServiceHelper();
				helper.NotifyAddStoredPaymentWasSuccessful();
                return new Result { DidSucceed = true };
			}
			catch (Exception e)
			{
				GoAppCenter.Instance.SendException(e);
				IsRunning = false;
                return await GetFirstError(response.ResponseObject);
			}
		}

		/// <summary>
		/// Deletes the stored payment whose Key is on StoredPaymentUpdateItem, then reloads and
		/// notifies in the same way as the add.
		/// </summary>
		public virtual async Task<Result> DeletePersonStoredPayment()
		{
			if (IsRunning)
			{
                return new Result { DidSucceed = false };
			}
			IsRunning = true;

			var urlFormat = string.Format(Urls.PersonStoredPaymentsWithKey, UserManager.Instance.StoredPaymentUpdateItem.Key);
			var response = await DeleteRequest(urlFormat, true);
            IsRunning = false;

			var validationResult = await ValidateResponse(response, false);
			if (!validationResult.DidSucceed)
			{
				return validationResult;
			}
			try
			{
				var getFopsResult = await GetStoredPayments();
                IsRunning = false;
                if (!getFopsResult.DidSucceed)
                {
                    return getFopsResult;
                }

				var helper = new UserManagerServiceHelper();
				helper.NotifyDeleteStoredPaymentWasSuccessful();
                return new Result { DidSucceed = true };
			}
			catch (Exception e)
			{
				GoAppCenter.Instance.SendException(e);
                IsRunning = false;
                return await GetFirstError(response.ResponseObject);
			}
		}

		/// <summary>
		/// When logged in, joins the first and last name with one space; otherwise returns an empty
		/// string. Example: "Ana" and "Lee" give "Ana Lee". Profile, Person and both Name levels
		/// are read whenever IsLoggedIn is true.
		/// </summary>
		public virtual string GetFullName()
        {
            return UserManager.Instance.IsLoggedIn ? 
                UserManager.Instance.Profile.Person.Name.Name.FirstName + " " +
                UserManager.Instance.Profile.Person.Name.Name.LastName : string.Empty;
        }

        /// <summary>
        /// Fetches one booking by record locator and passenger names, sent as query parameters. It
        /// returns the parsed booking in ResponseObject and stores nothing itself.
        /// </summary>
        public virtual async Task<Result> GetBookingStateless(string recordLocator, string firstName, string lastName)
        {
            // If a fetch is already running, this returns a failure and leaves the flag to the
            // fetch that set it.
            if (IsBookingFetchRunning == false)
            {
                IsBookingFetchRunning = true;

                var queryCollection = new UriQueryCollection();
                queryCollection.Add("recordLocator", recordLocator);
                queryCollection.Add("firstName", firstName);
                queryCollection.Add("lastName", lastName);

                var response = await GetRequest(Urls.MemberStatelessBooking, true, queryCollection);
                // A network problem is converted straight to a Result before the success check
                // below.
                if (response.IsNetworkProblem)
                {
                    IsRunning = false;
                    IsBookingFetchRunning = false;
                    return response.ToResult();
                }
                if (response != null && response.DidSucceed)
                {
                    try
                    {
                        var content = await response.ResponseObject.Content.ReadAsStringAsync();
                        var helper = new BookingServiceHelper();
                        var bookingDetailModel =
                            helper.ParseAndReturnBooking(JObject.Parse(content));

                        IsBookingFetchRunning = false;
                        return new Result { DidSucceed = true, ResponseObject = bookingDetailModel };
                    }
                    catch (Exception e)
                    {
                        GoAppCenter.Instance.SendException(e);
                        IsBookingFetchRunning = false;
                        return await GetFirstError(response.ResponseObject);
                    }
                }
                else
                {
                    IsBookingFetchRunning = false;
                    return await GetFirstError(response.ResponseObject);
                }
            }
            return new Result { DidSucceed = false };
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Turns each pending address into a request. An address with no Key is POSTed to the
        /// address collection, and one with a Key is PATCHed at its own URL. Returns null when
        /// there is no pending person and an empty list when it has no addresses. Example: one new
        /// address and one with Key "A1" give one POST and one PATCH.
        /// </summary>
        protected virtual List<HttpRequestMessage> buildAddressUpdateRequests(MemberInfo pendingMember)
        {
            var pendingPerson = pendingMember?.MemberProfile?.Person;
            if (pendingPerson == null)
            {
                return null;
            }

            var returnItems = new List<HttpRequestMessage>();
            var addresses = pendingPerson.Addresses?.Items;
            if (addresses != null && addresses.Any())
            {
                foreach (var item in addresses)
                {
                    HttpRequestMessage requestMessage;
                    if (string.IsNullOrEmpty(item.Key))
                    {
                        requestMessage = BuildRequest(Urls.PersonAddresses, null, HttpMethod.Post, true, item.ConvertToPayload(true));
                    }
                    else
                    {
                        requestMessage = BuildRequest(string.Format(Urls.PersonAddressWithKey, item.Key), null, new HttpMethod("PATCH"), true, item.ConvertToPayload(false));
                    }
                    returnItems.Add(requestMessage);
                }
            }
            return returnItems;
        }

        /// <summary>
        /// Builds one PATCH for the person record from the pending name, gender and date of birth,
        /// filling gaps from the current profile. Returns null when either profile is missing or
        /// when no field was set.
        /// </summary>
        protected virtual HttpRequestMessage buildPersonUpdateRequest(MemberInfo pendingMember)
        {
            var pendingPerson = pendingMember?.MemberProfile?.Person;
            var originalPerson = UserManager.Instance?.Profile?.Person;
            if (pendingPerson == null || originalPerson == null)
            {
                return null;
            }

            var pendingTilte = pendingPerson.Name?.Name?.Title;
            var pendingFirstName = pendingPerson.Name?.Name?.FirstName;
            var pendingLastName = pendingPerson.Name?.Name?.LastName;

            var pendingGender = pendingPerson.Gender;
            var pendingDateOfBirth = pendingPerson.DateOfBirth;

            PersonDetailsPayload personDetails = null;
            // Details are sent when either field is non-null. A field that is not set keeps the
            // payload's default value.
            if (pendingDateOfBirth != null || pendingGender != null)
            {
                personDetails = new PersonDetailsPayload();
                if (pendingDateOfBirth != null)
                {
                    // A pending default(DateTime) counts as not set and falls back to the stored
                    // date of birth.
                    personDetails.DateOfBirth = (pendingDateOfBirth == null || pendingDateOfBirth == default(DateTime)) 
                                                ? originalPerson.DateOfBirth : pendingDateOfBirth;
                }
                if (pendingGender != null)
                {
                    // Gender.None falls back to the stored gender. If the stored gender is null, 0
                    // is sent from default(int).
                    personDetails.Gender = (int?)(pendingGender == Gender.None ? originalPerson.Gender : pendingGender) ?? default(int);
                }
            }

            NamePayload nameDetails = null;
            // A name is sent when any part is non-empty. Null parts take the stored value, while
            // an empty string is sent as empty. Example: a pending first name "Ana" with a null
            // last name and title sends "Ana" with the stored last name and title.
            if (!string.IsNullOrEmpty(pendingTilte) || !string.IsNullOrEmpty(pendingFirstName) || !string.IsNullOrEmpty(pendingLastName))
            {
                nameDetails = new NamePayload()
                {
                    First = pendingFirstName ?? originalPerson?.Name?.Name?.FirstName,
                    Last = pendingLastName ?? originalPerson?.Name?.Name?.LastName,
                    Title = pendingTilte ?? originalPerson?.Name?.Name?.Title,
                };
            }

            if (nameDetails == null && personDetails == null)
            {
                return null;
            }

            var returnItem = new PersonPayload();
            if (nameDetails != null)
            {
                returnItem.Name = nameDetails;
            }
            if (personDetails != null)
            {
                returnItem.Details = personDetails;
            }

            // The null case was handled above, so this request always carries a name, details or
            // both.
            return BuildRequest(Urls.Person, null, new HttpMethod("PATCH"), true, returnItem);
        }

        /// <summary>
        /// Returns null when the pending number is null or empty. A phone with no Key is POSTed as
        /// a new default number with Type 1. One with a Key is PATCHed with only the number.
        /// </summary>
        protected virtual HttpRequestMessage buildHomePhoneNumberUpdateRequest(MemberInfo pendingMember)
        {
            var pendingHomePhone = pendingMember.MemberProfile?.Person?.HomePhoneNumber;
            if (string.IsNullOrEmpty(pendingHomePhone?.Number))
            {
                return null;
            }

            HttpRequestMessage returnItem;
            if (string.IsNullOrEmpty(pendingHomePhone.Key))
            {
                returnItem = BuildRequest(Urls.PersonPhoneNumbers, null, HttpMethod.Post, true, new PhoneNumberPayload
                {
                    Default = true,
					Number = pendingHomePhone.Number,
                    Type = 1
                });
            }
            else
            {
                returnItem = BuildRequest(string.Format(Urls.PersonPhoneNumberWithKey, pendingHomePhone.Key), null, new HttpMethod("PATCH"), true, new PhoneNumberPayload
				{
					Number = pendingHomePhone.Number,
				});
            }

            return returnItem;
        }

        /// <summary>
        /// Copies the staged StoredPaymentUpdateItem field by field. The item must be set before
        /// the call.
        /// </summary>
        protected virtual StoredPaymentPayload buildStoredPaymentPayload()
        {
            var addingItem = UserManager.Instance.StoredPaymentUpdateItem;
			var returnItem = new StoredPaymentPayload
			{
				AccountName = addingItem.AccountName,
				AccountNumber = addingItem.AccountNumber,
				Default = addingItem.Default,
				Expiration = addingItem.Expiration,
				PaymentMethodCode = addingItem.PaymentMethodCode,
				PaymentMethodType = addingItem.PaymentMethodType
			};
            return returnItem;
        }

        /// <summary>
        /// Copies the staged TravelDocumentUpdateItem. DocNumber and DocTypeCode map to Number and
        /// DocumentTypeCode, and a null Name stays null.
        /// </summary>
        private TravelDocumentPayload buildTravelDocumentPayload()
        {
            var addingItem = UserManager.Instance.TravelDocumentUpdateItem;
            var returnItem = new TravelDocumentPayload
            {
                BirthCountry = addingItem.BirthCountry,
                Default = addingItem.Default,
                ExpirationDate = addingItem.ExpirationDate,
                IssuedByCode = addingItem.IssuedByCode,
                IssuedDate = addingItem.IssuedDate,
                Name = addingItem.Name?.ConvertToPayload(),
                Nationality = addingItem.Nationality,
                Number = addingItem.DocNumber,
                DocumentTypeCode = addingItem.DocTypeCode
            };
            return returnItem;
        }

		/// <summary>
		/// Wraps the staged PendingProfile in a new MemberInfo. The wrapper itself is never null,
		/// but its MemberProfile may be.
		/// </summary>
		protected virtual MemberInfo GetPendingMemberModel()
		{
			return new MemberInfo
			{
				MemberProfile = UserManager.Instance.PendingProfile
			};
        }
        #endregion
    }
}
