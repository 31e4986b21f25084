/*
 * Member account operations: login and logout, registration, deletion, password changes, profile
 * edits, stored payments, travel documents, agent status and booking fetches. It does not extend
 * INetworkService. The three Is...Running flags are settable so that a login, a single booking
 * fetch or a bookings fetch can be marked as in progress.
 */
using MelnoRia.Services.DllCode.MobileServices.Models.Account;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User;

using System.Threading.Tasks;

namespace MelnoRia.Services.DllCode.MobileServices.Models.Interfaces.Services
{
    public interface IUserManagerService
    {
        bool IsBookingFetchRunning { get; set; }
        bool IsBookingsFetchRunning { get; set; }
        bool IsLoginUserRunning { get; set; }

        Task<Result> AddMemberTravelDocument();

        Task<Result> AddPersonStoredPayment();

        Task<Result> ChangePassword(AccountChangePasswordPayload payload);

        Task<Result> DeleteMemberTravelDocument();

        Task<Result> DeletePersonStoredPayment();

        Task<Result> FetchBookings();

        Task<Result> ForgotPassword(ForgotPasswordPayload payload);

        string GetFullName();

        Task<Result> GetMemberProfile();

        Task<Result> GetStoredPayments();

        Task<Result> GetTravelDocuments();

        /// <summary>
        /// payload defaults to null, so LoginUser can be called without passing credentials.
        /// </summary>
        Task<Result> LoginUser(LoginCredentials payload = null);

        Task<Result> LogoutUser();

        Task<Result> DeleteUser();

        Task<Result> RetrieveUser(string emailAddress);

        Task<Result> GetAgentStatus(string emailAddress);

        Task<Result> RegisterUser(RegisterUserPayload payload);

        Task<Result> SaveMemberProfileChanges();

        Task<Result> UpdateMemberTravelDocument();
    }
}
