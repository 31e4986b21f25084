/*
 * Holds the app-wide member session as a lazily created singleton: the current and pending
 * profiles, bookings, the login-failure counter and related flags. Login, logout, booking fetch
 * and profile edits are passed to UserManagerService.Instance, and this class adjusts local state
 * around each call, such as mapping login error codes to resource messages or saving fetched
 * bookings through DatabaseManager. Logout returns the service result while a fresh token is
 * requested in the background. Offline restore reads securely stored credentials and the stored
 * member row, marks the profile as logged in and rebuilds Bookings from stored member bookings.
 */
using System;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Interfaces;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models.Booking;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Extensions;

namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Managers
{
    public class UserManager
    {
        public virtual bool IsFetchingBookings { get; set; }

        private static UserManager _instance;

        // Constructor
        public UserManager()
        {
            // Profile is already set by its property initializer when this runs, so marking it
            // anonymous here makes a new manager start logged out.
            Profile.User.Username = Constants.ANONYMOUS_USERNAME;
        }

        public static UserManager Instance
        {
            // The shared manager is created on first access; code inside this class refers to
            // Instance, so a separately constructed UserManager still reads and writes the
            // singleton's profile in those places.
            get { return _instance ?? (_instance = new UserManager()); }
        }

        public virtual string LaunchOption { get; set; }

        /// <summary>
        /// Names of the member messages sent through MessagingCenter.
        /// </summary>
        public virtual string Login_Successful => nameof(Login_Successful);
        public virtual string Logout_Successful => nameof(Logout_Successful);
        public virtual string Register_Successful => nameof(Register_Successful);
        public virtual string Restore_Login_Successful => nameof(Restore_Login_Successful);
        public virtual string Bookings_Updated => nameof(Bookings_Updated);
        public virtual string Bookings_Refresh_Required => nameof(Bookings_Refresh_Required);

        public virtual bool IsLoggedIn
        {
            get
            {
                // A user counts as logged in only when the username is neither empty nor the
                // anonymous placeholder that the constructor and ClearProfile assign.
                return Profile != null &&
                       !string.IsNullOrEmpty(Profile.User.Username) &&
                       Profile.User.Username != Constants.ANONYMOUS_USERNAME;
            }
        }

        public virtual int FailedLoginAttempts { get; set; }

        public virtual bool ForgotPasswordOffer { get; set; }

        public virtual BookingDataModel Bookings { get; set; }

        public virtual Journey RecentlyInteractedMemberJourney { get; set; }

        public virtual bool IsRestore { get; set; }

        public virtual string PreviouslLoginAttemptUsername { get; set; } = string.Empty;

        public virtual MemberProfile Profile { get; set; } = new MemberProfile();
        public virtual MemberProfile PendingProfile { get; set; } = new MemberProfile();

        public virtual TravelDocumentUpdateItem TravelDocumentUpdateItem { get; set; } =
            new TravelDocumentUpdateItem();

        public virtual StoredPaymentUpdateItem StoredPaymentUpdateItem { get; set; } =
            new StoredPaymentUpdateItem();

        public virtual void SaveMemberBookingToDatabase(BookingDetail bookingDetail)
        {
            var helper = new UserManagerServiceHelper();
            // BalanceDue comes from the booking manager's current price summary, so only the
            // booking loaded there gets it; bookingDetail carries none of its own.
            var memberBooking = new MemberBooking
            {
                RecordLocator = bookingDetail.RecordLocator,
                BalanceDue = bookingDetail.RecordLocator == BookingManager.Instance.BookingDetail?.RecordLocator ? BookingManager.Instance.PriceSummary.BalanceDue : 0,
                BookingStatus = bookingDetail.Status,
                PaymentStatus = bookingDetail.PaymentStatus.ToString(),
                BookingDate = bookingDetail.BookingDate,
                CreatedDate = bookingDetail.CreatedDate
            };
            // The owner is taken from the singleton's current profile, so saving while anonymous
            // records the anonymous username as the member ID.
            memberBooking.BookingMemberID = Instance.Profile.User.Username;
            // Journeys are rebuilt by the helper from the check-in journeys and keyed to this
            // record locator.
            memberBooking.Journeys = helper.ConvertToMemberJourneys(bookingDetail.CheckInJourneys, memberBooking.RecordLocator);
            memberBooking.Passengers = bookingDetail.Passengers;

            DatabaseManager.Instance.SaveMemberBookingData(memberBooking);
        }


        public virtual async Task<Result> LoginUser(LoginCredentials payload = null)
        {
            var result = await UserManagerService.Instance.LoginUser(payload);
            // A success resets the counter. Example: two InvalidLoginCredentials failures and then
            // a NotFound failure leave FailedLoginAttempts at 3, and the next success sets it back
            // to 0.
            if (result.DidSucceed)
            {
                FailedLoginAttempts = 0;
            }
            else if (!string.IsNullOrEmpty(result.ErrorCode) &&
                     !string.IsNullOrEmpty(result.ErrorMessage))
            {
                // Mapping runs only when the failure carries both a code and a message; failures
                // lacking either keep their text and leave the counter unchanged.
                switch (result.ErrorCode)
                {
                    case "InvalidLoginCredentials":
                        // Only bad-credential and NotFound failures count toward
                        // FailedLoginAttempts, and both show the same generic message so the user
                        // is not told which part was wrong.
                        ++FailedLoginAttempts;
                        result.ErrorMessage = AppResources.InvalidUsernamePassword;
                        break;
                    case "LoginException":
                        result.ErrorMessage = AppResources.AccountBlockMessage;
                        break;
                    case "PasswordExpired":
                        result.ErrorMessage = AppResources.PasswordExipredMessage;
                        break;
                    case "NotFound":
                        ++FailedLoginAttempts;
                        result.ErrorMessage = AppResources.InvalidUsernamePassword;
                        break;
                    default:
                        // Unrecognised codes keep the server's own error message.
                        break;
                }

                // A failed login that still leaves a non-anonymous username in the profile is
                // followed by a full logout, which also starts the request for a new token.
                if (Instance.IsLoggedIn)
                {
                    await LogoutUser();
                }
            }

            return result;
        }

        public virtual async Task<Result> FetchBookings()
        {
            // When anonymous, no service call is made and no indicator is shown; the caller gets a
            // failed result whose ErrorCode holds the reason text.
            if (IsLoggedIn)
            {
                UserDialogsManager.Instance.ShowNonBlockingIndicator();
                IsFetchingBookings = true;
                var result = await UserManagerService.Instance.FetchBookings();
                IsFetchingBookings = false;
                if (result.DidSucceed)
                {
                    // Saving iterates whatever Bookings holds once the fetch has finished, and is
                    // skipped when the result carries an error message even though it succeeded.
                    if (string.IsNullOrEmpty(result.ErrorMessage) &&
                        Bookings != null &&
                        Bookings.BookingData != null &&
                        Bookings.BookingData.Count > 0)
                    {
                        foreach (var booking in Bookings.BookingData)
                        {
                            SaveMemberBookingToDatabase(booking);
                        }
                    }

                    // Boarding passes are retrieved after every successful fetch, including one
                    // that produced no bookings to save.
                    await CheckInService.Instance.RetrieveUserBoardingPasses();
                }

                UserDialogsManager.Instance.HideNonBlockingIndicator();
                return result;
            }

            return new Result
            {
                DidSucceed = false,
                ErrorCode = "User is not logged in"
            };
        }

        public virtual async Task<Result> LogoutUser()
        {
            // The returned result reflects only the logout call; callers do not wait for the
            // replacement token.
            var result = await UserManagerService.Instance.LogoutUser();
            Task.Run(() =>
                {
                    Task.Run(async () =>
                    {
                        // The new token is requested about half a second after logout, on a
                        // background task started from another background task, and its outcome is
                        // not passed back to the caller.
                        await Task.Delay(500);
                        await TokenManager.Instance.CreateNewToken();
                    }).Forget();
                })
                .Forget();
            return result;
        }

        public virtual async Task<Result> ForgotPassword(ForgotPasswordPayload payload)
        {
            return await UserManagerService.Instance.ForgotPassword(payload);
        }

        public virtual async Task<Result> SaveMemberProfileChanges()
        {
            return await UserManagerService.Instance.SaveMemberProfileChanges();
        }

        public virtual void ClearProfile()
        {
            // Replacing the profile and restoring the anonymous username makes IsLoggedIn false
            // from this point on.
            Profile = new MemberProfile();
            Profile.User.Username = Constants.ANONYMOUS_USERNAME;
        }

        public virtual void ClearPendingProfile()
        {
            // Unlike ClearProfile, the pending profile keeps whatever username a new MemberProfile
            // starts with.
            PendingProfile = new MemberProfile();
        }

        public virtual async Task<Result> AddMemberTravelDocument()
        {
            return await UserManagerService.Instance.AddMemberTravelDocument();
        }

        public virtual async Task<Result> UpdateMemberTravelDocument()
        {
            return await UserManagerService.Instance.UpdateMemberTravelDocument();
        }

        public virtual async Task<Result> DeleteMemberTravelDocument()
        {
            return await UserManagerService.Instance.DeleteMemberTravelDocument();
        }

        public virtual async Task<Result> AddMemberStoredPayment()
        {
            return await UserManagerService.Instance.AddPersonStoredPayment();
        }

        public virtual async Task<Result> DeleteMemberStoredPayment()
        {
            return await UserManagerService.Instance.DeletePersonStoredPayment();
        }

        public virtual bool IsOfflineCredentialsAvailable()
        {
            // A retrieval that threw also arrives here as null, so storage errors report no
            // offline credentials.
            var credentials = RetrieveSecureCredentials();

            if (credentials == null)
            {
                return false;
            }

            if (!credentials.UserName.CheckNullString(false))
            {
                return false;
            }

            if (!credentials.Password.CheckNullString(false))
            {
                return false;
            }

            // Credentials alone are not enough; a stored member row with both names must also
            // exist.
            var profile = DatabaseManager.Instance.GetMemberData();
            if (profile == null || profile.FirstName == null || profile.LastName == null)
            {
                //We found inconsistant row which shouldn't be tehre. So we delete it
                DeleteCredentials();
                return false;
            }

            return true;
        }

        public virtual MelnoRia.Services.Models.SecureCredentialAccount RetrieveSecureCredentials()
        {
            try
            {
                // Any exception is reported to GoAppCenter and turned into a null result, so
                // callers never see it thrown.
                return MelnoRia.Services.Helpers.GoSecureCredentialStorageHelper.Instance.RetrieveCredentialsSecurely();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return null;
        }

        public virtual void DeleteCredentials()
        {
            MelnoRia.Services.Helpers.GoSecureCredentialStorageHelper.Instance.DeleteCredentials();
        }

        public virtual Task<bool> RestoreOfflineUser(MelnoRia.Services.Models.SecureCredentialAccount account)
        {
            // A null account completes at once with false, with no profile change.
            if (account == null)
            {
                return Task.FromResult(false);
            }

            try
            {
                // Exceptions thrown inside this lambda fault the returned task instead of reaching
                // the catch below, which only covers starting the task.
                return Task.Run(() =>
                {
                    // Writing the stored username into the profile is what makes IsLoggedIn true
                    // for the restored session, before any server contact.
                    Instance.Profile.User.Username = account.UserName;
                    Instance.Profile.Password = account.Password;

                    Profile.Person = DatabaseManager.Instance.GetMemberData().ToPerson();

                    var helper = new UserManagerServiceHelper();

                    // The success notification goes out before the offline bookings are loaded, so
                    // listeners may see Bookings still holding its earlier value.
                    helper.NotifyLoginWasSuccessful(isRestore: true);



                    // The task's result is whatever the offline booking load returns.
                    return fetchMemberOfflineBookings(account.UserName);
                });
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                return Task.FromResult(false);
            }
        }

        bool fetchMemberOfflineBookings(string username)
        {
            try
            {
                var memberBookings = DatabaseManager.Instance.GetMemberBookingData(username);
                // With no stored bookings for this user, Bookings is left as it was rather than
                // cleared, and the method still reports true.
                if (memberBookings?.Count > 0)
                {
                    var helper = new UserManagerServiceHelper();
                    Instance.Bookings = helper.ConvertMemberBookingsToBookingData(memberBookings);
                }
                return true;
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                // False is returned only when reading or converting the stored bookings throws.
                return false;
            }
        }
    }
}
