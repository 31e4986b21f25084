/*
 * Shows a profile screen with three containers, of which the tab code makes exactly one visible:
 * details, stored payments or stored documents. The constructor builds the XAML controls, takes a
 * new view model instance and makes it the binding context. It then shows the details container
 * and only after that hands the page to the view model's SubscribeToEvents. OnCleanUp releases
 * that subscription before running the base cleanup.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class ProfilePage : BaseContentPage, IProfilePage
    {
        #region Data members
        /// <summary>
        /// Page-owned view model, kept so OnCleanUp can unsubscribe the same instance it
        /// subscribed.
        /// </summary>
        private IProfileViewModel vm;

        #endregion

        #region Local Methods
        public ProfilePage() : base(false)
        {
            InitializeComponent();
            vm = DependencyService.Get<IProfileViewModel>(DependencyFetchTarget.NewInstance);
            BindingContext = vm;
            InitializeUIValues();
            vm.SubscribeToEvents(this);
        }

        /// <summary>
        /// The tab arrives as an index string, for example "1" shows stored payments and hides the
        /// other two containers; any other string leaves visibility unchanged.
        /// </summary>
        public void TabSelectionChanged(string selectedTab)
        {
            switch (selectedTab)
            {
                case "0":
                    {
                        ProfileDetailsContainer.IsVisible = true;
                        StoredPaymentsContainer.IsVisible = false;
                        StoredDocumentsContainer.IsVisible = false;
                    }
                    break;

                case "1":
                    {
                        ProfileDetailsContainer.IsVisible = false;
                        StoredPaymentsContainer.IsVisible = true;
                        StoredDocumentsContainer.IsVisible = false;
                    }
                    break;

                case "2":
                    {
                        ProfileDetailsContainer.IsVisible = false;
                        StoredPaymentsContainer.IsVisible = false;
                        StoredDocumentsContainer.IsVisible = true;
                    }
                    break;
            }
        }

        public override void OnCleanUp()
        {
            // Unsubscribing first stops the view model from calling back into this page while the
            // base class tears it down.
            vm.UnSubscribeToEvents();
            base.OnCleanUp();
        }

        private void InitializeUIValues()
        {
            // Same state as tab "0", so the details tab is what the user sees first.
            ProfileDetailsContainer.IsVisible = true;
            StoredPaymentsContainer.IsVisible = false;
            StoredDocumentsContainer.IsVisible = false;
        }

        #endregion
    }
}
