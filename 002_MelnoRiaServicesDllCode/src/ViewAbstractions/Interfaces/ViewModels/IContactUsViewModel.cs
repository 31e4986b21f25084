/*
 * Contract for a contact page: settable address, phone, email, web site and social link strings,
 * paired with commands to call, compose mail, open a map or URL, or go home, plus an Init step.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Windows.Input;
    using Prism.Navigation;
    using Xamarin.Forms;

    public interface IContactUsViewModel 
    {
        string Address { get; set; }

        ICommand CallPhoneNumberCommand { get; }

        ICommand ComposeMailCommand { get; }

        string EmailUsURL { get; set; }

        string FacebookUrl { get; set; }

        string LinkedInURL { get; set; }

        ICommand NavigateHomeCommand { get; }

        ICommand OpenMapByAddressCommand { get; }

        ICommand OpenURLCommand { get; }

        string PhoneNumber { get; set; }

        string TwitterURL { get; set; }

        string WebSite { get; set; }

        void Init();
    }
}
