/*
 * Xamarin.Forms page showing check-in details for a journey. Init fetches a new view model from
 * DependencyService, points it back at this page, loads the journey and only then binds it. The
 * page exposes its buttons and passenger list to the view model, toggles an explanatory label,
 * refreshes the check-in button on messages from passenger components, and unsubscribes on
 * cleanup.
 */
using System;
using Quabevik.MelnoRia.Views.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class CheckInDetailsPage : BaseContentPage, ICheckInDetailsPage
    {
        private ICheckInDetailsViewModel _vm;

        /// <summary>
        /// Whether the explanatory message is visible (True: Visible, False: Not visible)
        /// </summary>
        public bool IsMacPRoVisible;

        /// <summary>
        /// Init is not called here, so _vm stays unset until Init runs; OnCleanUp and the message
        /// handler both use _vm.
        /// </summary>
        public CheckInDetailsPage() :base(false)
		{
		}

        public CheckInDetailsPage(Object journey) :base(false)
        {
           Init(journey);
        }

        public void Init(Object journey)
        {
            try
            {
                InitializeComponent();

                // NewInstance gives each page its own view model, and View is set before
                // LoadJourney so loading can reach the page.
                _vm = DependencyService.Get<ICheckInDetailsViewModel>(DependencyFetchTarget.NewInstance);
                _vm.View = this;

                //// Default value for the visibility of the message
                IsMacPRoVisible = false;

                _vm.LoadJourney(journey);
                BindingContext = _vm;
            }
            catch
            {
            }
        }

        public Button CheckInDetailsButton => this.checkInDetailsButton;

        public Button autocheckInButton => this.AutocheckInButton;

        public Button continueButtonNew => this.ContinueButtonNew;

        /// <summary>
        /// Logic to Know more.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void KnowMoreTapped(object sender, EventArgs args)
        {
            // The flag, label visibility and link text change together so they stay in step.
            if (IsMacPRoVisible)
            {
                IsMacPRoVisible = false;
               this.LblMacProMsg.IsVisible = false;
                LblKnowMore.Text = "Know more";
              
            }
            else
            {
                IsMacPRoVisible = true;
                this.LblMacProMsg.IsVisible = true;
                LblKnowMore.Text = "Show less";
            }
       
        }

        public StackLayout PassengerList => passengerList;

        public override void OnCleanUp()
        {
            base.OnCleanUp();
            UnSubscribeToEvents();
            _vm.UnSubscribeToEvents();
        }

        public void SubscribeToEvents()
        {
            // Any CheckInPassengerComponent sending this message refreshes the check-in details
            // button.
            MessagingCenter.Subscribe<CheckInPassengerComponent>(this, "Update_Check_In_Details_Button", (comp) =>
            {
                _vm.UpdateCheckInDetailsButton();
            });
        }

        public void UnSubscribeToEvents()
        {
            // The sender type and message name must match the Subscribe call for the handler to be
            // removed.
            MessagingCenter.Unsubscribe<CheckInPassengerComponent>(this, "Update_Check_In_Details_Button");
        }

        async public void OnButtonClicked(Object o, EventArgs e)
        {
            await this.Navigation.PushAsync(new TravelDocumentPage());
        }
    }
}
