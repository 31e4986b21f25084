/*
 * Lays out the payer's name, email and phone entries and wires their validator behaviours to the
 * page's view model.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class PaymentInfo : ContentView
    {
        public PaymentInfo()
        {
            InitializeComponent();
            // Behaviours do not receive the view's BindingContext on their own. On every context
            // change, each validator is handed the context and its IsValid is bound to the
            // matching view-model flag.
            this.BindingContextChanged += (sender, e) =>
            {
                emailValidator.BindingContext = this.BindingContext;
                emailValidator.SetBinding(EmailValidatorBehavior.IsValidProperty, "IsEmailAddressComplete");
                firstNameValidator.BindingContext = this.BindingContext;
                firstNameValidator.SetBinding(NameValidatorBehaviour.IsValidProperty, "IsFirstNameValid");
                lastNameValidator.BindingContext = this.BindingContext;
                lastNameValidator.SetBinding(NameValidatorBehaviour.IsValidProperty, "IsLastNameValid");
            };
            // On iOS the four entries get an explicit height of 35 units.
            if(Device.RuntimePlatform == "iOS")
            {
                this.FirstNameEntry.HeightRequest = 35;
                this.LastNameEntry.HeightRequest = 35;
                this.EmailEntry.HeightRequest = 35;
                this.PhoneEntry.HeightRequest = 35;
            }
        }
    }
}
