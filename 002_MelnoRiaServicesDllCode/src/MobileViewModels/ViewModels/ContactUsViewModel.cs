/*
 * Backs the contact page with fixed contact details, each exposed as a settable property, plus
 * commands for going home, opening links, calling, showing a map and composing mail. The
 * properties are filled from field initializers at construction. The commands stay null until Init
 * copies them from the shared Commands holder, so Init must run before the page binds to them.
 */
#region Using Directives

using System.Windows.Input;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;

#endregion

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class ContactUsViewModel : BaseViewModel, IContactUsViewModel
    {
        #region Fields
        /// <summary>
        /// These initial values are what the page shows unless a setter replaces them.
        /// </summary>
        private string _address = "100 Example Street Suite 1 Springfield, ST 00000 U.S.A";
        private string _emailUsURL = "mailto:contactus@examplesoft.example";
        private string _linkedInURL = "https://www.linkedin.com/company/examplesoft";
        private string _phoneNumber = "+1 (555) 010-0100";
        private string _twitterURL = "https://twitter.com/Examplesoft";
        private string _webSite = "http://www.examplesoft.example/";
        private string _facebookUrl = "";
        #endregion

        #region Command Properties
        public virtual ICommand NavigateHomeCommand { get; private set; }
        public virtual ICommand OpenURLCommand { get; private set; }
        public virtual ICommand CallPhoneNumberCommand { get; private set; }
        public virtual ICommand OpenMapByAddressCommand { get; private set; }
        public virtual ICommand ComposeMailCommand { get; private set; }
        #endregion

        #region Scalar Properties

        /// <summary>
        /// Each setter passes its backing field to SetObservableProperty in the base class instead
        /// of assigning it directly.
        /// </summary>
        public virtual string TwitterURL
        {
            get { return _twitterURL; }
            set { SetObservableProperty(ref _twitterURL, value); }
        }

        public virtual string LinkedInURL
        {
            get { return _linkedInURL; }
            set { SetObservableProperty(ref _linkedInURL, value); }
        }

        public virtual string FacebookUrl
        {
            get { return _facebookUrl; }
            set { SetObservableProperty(ref _facebookUrl, value); }
        }

        public virtual string EmailUsURL
        {
            get { return _emailUsURL; }
            set { SetObservableProperty(ref _emailUsURL, value); }
        }

        public virtual string Address
        {
            get { return _address; }
            set { SetObservableProperty(ref _address, value); }
        }

        public virtual string WebSite
        {
            get { return _webSite; }
            set { SetObservableProperty(ref _webSite, value); }
        }

        public virtual string PhoneNumber
        {
            get { return _phoneNumber; }
            set { SetObservableProperty(ref _phoneNumber, value); }
        }
        #endregion
        #region Construction
        public ContactUsViewModel() : base(false, false) { }
        #endregion

        #region IViewModel Members

        /// <summary>
        /// Sets the page title and takes the same command instances that Commands exposes, so every
        /// page using Commands shares their behaviour.
        /// </summary>
        public override void Init()
        {
            Title = "Contact Us";
            NavigateHomeCommand = Commands.NavigateHomeCommand;
            OpenURLCommand = Commands.OpenURLCommand;
            CallPhoneNumberCommand = Commands.CallPhoneNumberCommand;
            OpenMapByAddressCommand = Commands.OpenMapByAddressCommand;
            ComposeMailCommand = Commands.ComposeMailCommand;
        }
        #endregion
    }
}
