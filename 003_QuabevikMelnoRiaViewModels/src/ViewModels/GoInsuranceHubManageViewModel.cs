namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    using global::MelnoRia.Services.DllCode.ViewAbstractions;
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
    using Quabevik.MelnoRia.Services.Helpers;
    using Quabevik.MelnoRia.Services.Services;
    using Prism.Navigation;
    using System;
    using global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
    using System.Threading.Tasks;

    /// <summary>
    /// The go insurance hub viewmodel.
    /// </summary>
    public class GoInsuranceHubManageViewModel : GoInsuranceHubViewModel
    {
        /// <summary>
        /// This initializes the viewmodel
        /// </summary>
        /// <returns>The task returns the task of initialization task</returns>
        public async override Task InitializeInsurance(IHubViewModel goHubInstance)
        {
            try
            {
                this.GoHubInstance = goHubInstance;
                this.GoHubInstance.IsBusy = true;
                // Reset the shared flag first so a result from an earlier booking never carries
                // over.
                GoResourceManager.GoInstance.InsuranceAlreadyPurchased = false;
                Managers.GoInsuranceManager.Instance.RetrievePurchasedInsurance();
                // Add-on type "1" marks purchased insurance; any match hides the offer.
                if(BookingRetrievalManager.Instance.RetrievedPurchasedAddOns.Exists(o =>  o.Type == "1"))
                {   
                    InsuranceDescription = AppResources.InsuranceAlreadyPurchased;
                    GoResourceManager.GoInstance.InsuranceAlreadyPurchased = true;
                    IsInsuranceAvailable = false;
                }
                else
                {
                    IsInsuranceAvailable = true;
                }
                // Marked initialized before the base setup runs, so it stays set even if that
                // setup throws.
                this.IsInitialized = true;
                await base.InitializeInsurance(this.GoHubInstance);
            }
            catch (Exception exception)
            {
                // Errors are reported rather than rethrown, so the panel still loads.
                GoAppCenter.Instance.SendException(exception);
                this.GoHubInstance.IsBusy = false;
            }
            finally
            {
                // Clearing busy here covers both the success and the failure path, and ends the
                // loading dialog the manage hub opened while this initialized.
                this.GoHubInstance.IsBusy = false;
                UserDialogsManager.Instance.HideLoadingDialog();
            }
        }
    }
}
