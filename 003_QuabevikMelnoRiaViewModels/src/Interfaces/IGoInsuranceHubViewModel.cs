/*
 * Insurance state shown inside the hub: availability, selection and purchase flags, price and
 * text, and the contact details the insurance needs, with email validation.
 */
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace Quabevik.MelnoRia.ViewModels.Interfaces
{
    public interface IGoInsuranceHubViewModel
    {
        bool IsInsurancePurchased { get; set; }
        bool IsInsuranceSelected { get; set; }
        bool IsInsuranceAvailable { get; set; }
        bool IsInsuranceExpandedComponentVisible { get; set; }
        string InsuranceName { get; set; }
        /// <summary>
        /// Takes the owning hub, and the hub factory calls this on each new hub without awaiting
        /// it.
        /// </summary>
        Task InitializeInsurance(IHubViewModel goHubInstance);
        /// <summary>
        /// Nullable, so having no price is distinct from a price of zero.
        /// </summary>
        double? InsurancePrice { get; set; }
        string InsuranceDescription { get; set; }
        bool IsInitialized { get; set; }

        bool CanContinue();

        string InsuranceStreetAddress { get; set; }
        string InsuranceCity { get; set; }
        string InsurancePostalCode { get; set; }
        int InsuranceSelectedCountryIndex { get; set; }
        string InsuranceSelectedCountryCode { get; set; }
        string InsuranceEmail { get; set; }
        bool InsuranceEmailEnabled { get; set; }
        bool IsEmailValid { get; set; }
        string InsuranceContactsValidationMessage { get; }
        string InsuranceDes { get; set; }
        bool IsInsuranceVisible { get; set; }
        /// <summary>
        /// Returns a Result for the caller to inspect once the update completes.
        /// </summary>
        Task<Result> UpdateBookingContactDetails();
    }
}
