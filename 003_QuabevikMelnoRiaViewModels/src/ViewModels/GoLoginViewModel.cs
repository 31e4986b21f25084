/*
 * Extends the shared login view model with a mobile-number sign-in mode alongside email sign-in.
 * PageInit fills the dialing-code picker from reference data. IsValidUser checks the entered email
 * or number and shows a toast when it is rejected. LoginUser rebuilds Username from the dialing
 * code and number before the base sign-in runs.
 */
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Xamarin.Forms;
using AppResources = Quabevik.MelnoRia.Resources.Resx.AppResources;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// Sign-in by email address or by mobile number. A mobile sign-in uses the dialing code digits
    /// followed by the number as the username, for example "91" and "9876543210".
    /// </summary>
    public class GoLoginViewModel : LoginViewModel, IGoLoginViewModel
    {
        /// <summary>
        /// A "91" code requires exactly ten digits; any other code accepts four to thirteen digits.
        /// Spaces, a plus sign or separators make the number fail.
        /// </summary>
        private const string IndianPhoneNumberRegex = @"^\d{10,10}$";
        private const string InternationalPhoneNumberRegex = @"^\d{4,13}$";

        private bool _mobileLogin;
        /// <summary>
        /// Default dialing code, which PageInit looks up among the picker items to preselect it.
        /// </summary>
        private string _isdCode = "+91";
        private string _mobileNumber;
        private bool _isLocked;
        private bool _passwordFocused;

        public bool MobileLogin
        {
            get => _mobileLogin;
            set => SetObservableProperty(ref _mobileLogin, value);
        }

        public string ISDCode
        {
            get => _isdCode;
            set => SetObservableProperty(ref _isdCode, value);
        }

        public string MobileNumber
        {
            get => _mobileNumber;
            set => SetObservableProperty(ref _mobileNumber, value);
        }

        public bool IsLocked
        {
            get => _isLocked;
            set => SetObservableProperty(ref _isLocked, value);
        }

        public bool PasswordFocused
        {
            get => _passwordFocused;
            set => SetObservableProperty(ref _passwordFocused, value);
        }

        /// <summary>
        /// Fills the dialing-code picker with the codes of the reference data, the current one
        /// selected.
        /// </summary>
        public void PageInit(ICustomPicker isdPicker)
        {
            var isdCodes = Quabevik.MelnoRia.Services.Services.GoResourceManager.GoInstance.ISDCodes;
            if (isdPicker == null || isdCodes == null)
                return;

            // Clearing first keeps a repeated call from adding every code twice.
            isdPicker.Items.Clear();
            foreach (var isdCode in isdCodes)
                isdPicker.Items.Add(isdCode.dial_code);
            // IndexOf gives -1 when the current code is not among the loaded items.
            isdPicker.SelectedIndex = isdPicker.Items.IndexOf(ISDCode);
        }

        public override async Task LoginUser(INavigation Navigation, ContentPage page)
        {
            // In mobile mode any Username typed earlier is overwritten before the base login reads
            // it. A null ISDCode makes the username the number alone.
            if (MobileLogin)
                Username = ISDCode?.TrimStart('+') + MobileNumber;

            await base.LoginUser(Navigation, page);
        }

        /// <summary>
        /// True when the email address, or the mobile number for the chosen dialing code, is well
        /// formed; otherwise an error toast is shown.
        /// </summary>
        public Task<bool> IsValidUser()
        {
            bool isValid;
            if (MobileLogin)
            {
                // The plus sign is stripped before comparing, so "+91" and "91" both choose the
                // ten-digit rule, and a null code falls to the international rule.
                var pattern = ISDCode?.TrimStart('+') == "91" ? IndianPhoneNumberRegex : InternationalPhoneNumberRegex;
                isValid = !string.IsNullOrEmpty(MobileNumber) && Regex.IsMatch(MobileNumber, pattern);
            }
            else
            {
                isValid = EmailValidatorBehavior.IsThisValid(Username);
            }

            if (!isValid)
            {
                // The message repeats the rejected input: the number in mobile mode, the username
                // otherwise.
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = Plugin.Toasts.ToastNotificationType.Error,
                    Title = AppResources.Error,
                    Description = (MobileLogin ? MobileNumber : Username) + " " + AppResources.IsInvalidText
                });
            }

            // The check runs synchronously, so an already completed task is returned.
            return Task.FromResult(isValid);
        }
    }
}
