/*
 * Shows stored payments, bound to its own payments view model from the dependency service. The
 * model's event calls InitializeResources, passing true when the event type is
 * "Stored_Payment_Added", but that method's body is empty. Adding a payment pushes a new
 * MemberStoredPaymentPage, and deleting passes the work to the model.
 */
using System;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.ViewAbstractions.Utilities;
using Quabevik.MelnoRia.Views.Interfaces.Components;
using Quabevik.MelnoRia.Views.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StoredPaymentsComponent : ContentView
    {
        private IGoStoredPaymentsViewModel vm;

        public StoredPaymentsComponent()
        {
            InitializeComponent();
            vm = DependencyService.Get<IGoStoredPaymentsViewModel>(DependencyFetchTarget.NewInstance);
            this.BindingContext = vm;
            InitializeResources();
            vm.TravelDocEventHandler += (sender, e) =>
            {
                if (e.EventType == "Stored_Payment_Added")
                    InitializeResources(true);
                else
                    InitializeResources();
            };
        }

        /// <summary>
        /// Always returns true and never prompts the user.
        /// </summary>
        public async Task<bool> ConfirmDelete()
        {
            return true;
        }

        void InitializeResources(bool paymentJustAdded = false)
        {

        }


        public async void OnAddNewPayment(object sender, EventArgs args)
        {
            await Navigation.PushAsync(new MemberStoredPaymentPage());
        }

        public async void OnDeleteDocument(object sender, EventArgs e)
        {
            vm.DeletePayment();

        }
    }
}
