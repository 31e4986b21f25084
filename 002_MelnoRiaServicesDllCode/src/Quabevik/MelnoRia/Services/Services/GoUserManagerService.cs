/*
 * Extends UserManagerService with login, stored-payment add, update and list calls, and a partial
 * person update builder, all working on the shared UserManager.Instance profile. Each public
 * request method first checks the inherited IsRunning flag, so a call made while another is in
 * flight fails at once, and clears the flag once the HTTP response arrives, before
 * ValidateResponse decides whether to go on. Add and update then reload the cards through
 * GetStoredPayments before raising the stored-payment notification through
 * UserManagerServiceHelper. Login loads the token, saves the credentials and fetches the member
 * profile before its notification. Failures come back as Result values, with caught exceptions
 * reported to GoAppCenter.
 */
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using System.Net.Http;
using System.Threading.Tasks;
using System;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person;
using Quabevik.MelnoRia.Services.Models;
using Newtonsoft.Json.Linq;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using System.Linq;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace Quabevik.MelnoRia.Services.Services
{
    public class GoUserManagerService : UserManagerService, IGoUserManagerService
    {
        /// <summary>
        /// _instance is resolved from DependencyService on the first read of GoInstance and cached
        /// in a static field; a null lookup is not cached, so the next read tries again.
        /// </summary>
        private static IGoUserManagerService _instance;
        public static IGoUserManagerService GoInstance
        {
            get
            {
                if (_instance == null)
                    _instance = DependencyService.Get<IGoUserManagerService>();

                return _instance;
            }
        }


        /// <summary>
        /// Sends the stored-payment payload as a PUT to the url keyed by StoredKey, then reloads
        /// the card list so the profile holds the change before success is announced.
        /// </summary>
        public async Task<Result> UpdatePersonStoredPayment(string StoredKey)
        {
            // A call made while another is running reports a failure without sending anything
            // and leaves the flag to the running call.
            if (IsRunning)
            {
                return new Result { DidSucceed = false };
            }

            IsRunning = true;

            var response = await PutRequest(string.Format(Urls.PersonStoredPaymentsWithKey, StoredKey), true, buildStoredPaymentPayload());
            // Clearing the flag before validation means a failed response returns with the flag
            // released, so later calls are not blocked.
            IsRunning = false;
            var res = await ValidateResponse(response);
            if (!res.DidSucceed)
                return res;

            try
            {
                var getStoredPaymentsRes = await GetStoredPayments();

                IsRunning = false;
                if (!getStoredPaymentsRes.DidSucceed)
                    return getStoredPaymentsRes;

                var helper = new UserManagerServiceHelper();

                helper.NotifyAddStoredPaymentWasSuccessful();
                return new Result { DidSucceed = true };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                IsRunning = false;
                // An exception during the reload is reported, and the error text is taken from the
                // original PUT response, not from the reload.
                return await GetFirstError(response.ResponseObject);
            }
        }


        public override async Task<Result> AddPersonStoredPayment()
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = false };
            }

            IsRunning = true;

            var response = await PostRequest(Urls.PersonStoredPayments, true, buildStoredPaymentPayload());

            IsRunning = false;
            var res = await ValidateResponse(response);
            if (!res.DidSucceed)
                return res;

            try
            {
                var getStoredPaymentsRes = await GetStoredPayments();

                IsRunning = false;
                if (!getStoredPaymentsRes.DidSucceed)
                    return getStoredPaymentsRes;

                // Fewer distinct keys than items means the new card duplicated an existing one:
                // e.g. keys A, B, B give 2 distinct against 3 items, so success is not announced.
                var countItems = UserManager.Instance.Profile.Person.FormsOfPayment.Items.Select(x => x.Key).Distinct().ToList().Count();

                if (countItems != UserManager.Instance.Profile.Person.FormsOfPayment.Items.Count())
                {
                    // The last item's key is kept in StoredPaymentUpdateItem for the caller;
                    // reaching here needs at least two items, so LastOrDefault finds one.
                    UserManager.Instance.StoredPaymentUpdateItem.Key = UserManager.Instance.Profile.Person.FormsOfPayment.Items.LastOrDefault().Key;
                    return new Result { DidSucceed = false, ResponseObject = "Card already exist" };
                }

                var helper = new UserManagerServiceHelper();

                helper.NotifyAddStoredPaymentWasSuccessful();
                return new Result { DidSucceed = true };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                IsRunning = false;
                return await GetFirstError(response.ResponseObject);
            }
        }


        /// <summary>
        /// Logs in with the given credentials or, when none are given, with the profile's username
        /// and saved password.
        /// </summary>
        public override async Task<Result> LoginUser(LoginCredentials payload = null)
        {
            // Built from the credentials in use, and only goPayload is posted to the token
            // endpoint.
            GoLoginCredentials goPayload = null;

            if (IsRunning)
            {
                return new Result { DidSucceed = false };
            }

            if (payload == null)
            {
                // The profile's password is used first; secure storage is consulted only when that
                // is null or empty, and missing values become empty strings.
                var password = UserManager.Instance.Profile?.Password;

                if (string.IsNullOrEmpty(password))
                {
                    var secCredentials = UserManager.Instance.RetrieveSecureCredentials();


                    if (secCredentials != null && secCredentials.Password.CheckNullString())
                        password = secCredentials.Password;
                }

                payload = new LoginCredentials
                {
                    Credentials = new CredentialsModel
                    {
                        Username = UserManager.Instance.Profile?.User?.Username ?? string.Empty,
                        Password = password ?? string.Empty
                    }
                };

                // Filling goPayload here means the next block, which copies from payload, runs
                // only when the caller passed credentials.
                goPayload = new GoLoginCredentials()
                {
                    Credentials = new GoCredentialsModel
                    {
                        Username = UserManager.Instance.Profile?.User?.Username ?? string.Empty,
                        Password = password ?? string.Empty,
                        Domain = "WWW",
                        channelType = "Web"
                    }
                };
            }

            if (goPayload == null)
            {
                goPayload = new GoLoginCredentials()
                {
                    Credentials = new GoCredentialsModel
                    {
                        Username = payload.Credentials?.Username ?? string.Empty,
                        Password = payload.Credentials?.Password ?? string.Empty,
                        Domain = "WWW",
                        channelType = "Web"
                    }
                };
            }

            IsRunning = true;

            var domainSettings = ResourcesManager.Instance.DomainSettings;

            // Failure tracking is per username: a username different from the last attempt resets
            // the failed count and the forgot-password offer.
            if (UserManager.Instance.PreviouslLoginAttemptUsername != payload.Credentials.Username)
            {
                UserManager.Instance.PreviouslLoginAttemptUsername = payload.Credentials.Username;
                UserManager.Instance.ForgotPasswordOffer = false;
                UserManager.Instance.FailedLoginAttempts = 0;
            }

            // One attempt before the limit the call stops without contacting the server, sets
            // ForgotPasswordOffer and releases the flag it already set: e.g. with
            // MaxFailedLoginAttempts 5 and 4 recorded failures it fails once, then the next call
            // proceeds because the offer is set. With no domain settings the nullable comparison
            // is false and this never triggers.
            if (UserManager.Instance.FailedLoginAttempts == (domainSettings?.MaxFailedLoginAttempts - 1) && !UserManager.Instance.ForgotPasswordOffer)
            {
                UserManager.Instance.ForgotPasswordOffer = true;

                IsRunning = false;
                return new Result { DidSucceed = false };
            }

            var response = await PostRequest(Urls.Token, true, goPayload, false, false);

            IsRunning = false;
            var res = await ValidateResponse(response);
            if (!res.DidSucceed)
                return res;

            // If TokenHelper cannot load the token body, the login fails before credentials are
            // stored or the profile is fetched.
            if (!TokenHelper.ParseAndLoad(JObject.Parse(await response.ResponseObject.Content.ReadAsStringAsync())))
                return new Result { DidSucceed = false };

            // Best effort: a storage failure is reported but the login continues.
            try
            {
                global::MelnoRia.Services.Helpers.GoSecureCredentialStorageHelper.Instance.StoreCredentialsSecurely(payload.Credentials.Username, payload.Credentials.Password);
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);

                // Failed to perform secure storage of credentials...
            }

            // Only a failed profile result stops the login; a null result falls through to
            // success.
            res = await GetMemberProfile();

            if (res != null && !res.DidSucceed)
                return res;

            var helper = new UserManagerServiceHelper();

            helper.NotifyLoginWasSuccessful(false);
            helper.DeleteUserBoardingPasses();

            return new Result { DidSucceed = true };
        }


        /// <summary>
        /// Builds a PATCH to the person url carrying only what was given: a name block if any name
        /// part is non-empty, a details block if date of birth or gender is set. Returns null when
        /// neither applies or either person is missing.
        /// </summary>
        protected override HttpRequestMessage buildPersonUpdateRequest(MemberInfo pendingMember)
        {
            var person = pendingMember?.MemberProfile?.Person;
            var currentPerson = UserManager.Instance?.Profile?.Person;

            if (person == null || currentPerson == null)
                return null;

            var title = person.Name?.Name?.Title;
            var firstName = person.Name?.Name?.FirstName;
            var lastName = person.Name?.Name?.LastName;
            var gender = person.Gender;
            var dob = person.DateOfBirth;

            PersonDetailsPayload personDetails = null;

            if (dob != null || gender != null)
            {
                personDetails = new PersonDetailsPayload();

                // Inside this branch dob is never null, so the current date of birth is used only
                // when dob equals default(DateTime).
                if (dob != null)
                    personDetails.DateOfBirth = (dob == null || dob == default(DateTime)) ? currentPerson.DateOfBirth : dob;

                // An Unknown gender falls back to the current person's gender, and the chosen
                // value is sent as an integer through GetHashCode.
                if (gender != null)
                    personDetails.Gender = (!person.Gender.Equals(Gender.Unknown) ? person.Gender : currentPerson.Gender).GetHashCode();
            }

            NamePayload personName = null;

            if (!string.IsNullOrEmpty(title) ||
                !string.IsNullOrEmpty(firstName) ||
                !string.IsNullOrEmpty(lastName))
            {
                // Only null name parts are filled from the current person; empty strings pass
                // through. E.g. a new last name alone is sent with the stored first name and
                // title.
                personName = new NamePayload
                {
                    First = firstName ?? currentPerson?.Name?.Name?.FirstName,
                    Last = lastName ?? currentPerson?.Name?.Name?.LastName,
                    Title = title ?? currentPerson?.Name?.Name?.Title
                };
            }

            if (personName == null && personDetails == null)
                return null;

            var personPayload = new PersonPayload();
            if (personName != null)
                personPayload.Name = personName;
            if (personDetails != null)
                personPayload.Details = personDetails;

            return BuildRequest(Urls.Person, null, new HttpMethod("PATCH"), true, personPayload);
        }


        /// <summary>
        /// Fetches the stored payments and, when ParseFormsOfPayment yields a list, replaces the
        /// profile's FormsOfPayment, notifies listeners and saves member data to the database, in
        /// that order.
        /// </summary>
        public async Task<Result> GetStoredPaymentsList()
        {
            if (IsRunning)
            {
                return new Result { DidSucceed = false };
            }

            IsRunning = true;

            var response = await GetRequest(Urls.PersonStoredPayments, true, null);

            IsRunning = false;
            var res = await ValidateResponse(response);
            if (!res.DidSucceed)
                return res;

            try
            {
                var dataObj = JObject.Parse(await response.ResponseObject.Content.ReadAsStringAsync());

                var helper = new UserManagerServiceHelper();
                var savedFormsOfPayment = helper.ParseFormsOfPayment(dataObj);

                // A null parse result leaves the profile untouched, yet the call still reports
                // success.
                if (savedFormsOfPayment != null)
                {
                    UserManager.Instance.Profile.Person.FormsOfPayment = savedFormsOfPayment;

                    helper.NotifyStoredPaymentsUpdated();

                    helper.SaveMemberDataToDatabase();
                }

                return new Result { DidSucceed = true };
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);

                // Any exception while reading or applying the list is reported and returned as a
                // failure with an empty error message.
                return new Result { DidSucceed = false, ErrorMessage = "" };
            }
        }
    }
}
