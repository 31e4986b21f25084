/*
 * Gathers the fields of a user registration form and registers the account through
 * UserManagerService. Init reads the adult passenger type, the titles and the domain settings from
 * ResourcesManager to bound the birth date picker and fill the title list. RegisterUserCommand
 * runs RegisterUser. That method validates the fields, builds the payload, shows a toast for the
 * outcome and, on success, broadcasts "NavigateTo_Home". The same message is what
 * RegisterForNavigationEvents listens for to close the modal, so the page must register before a
 * registration can complete.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.Person;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class RegisterViewModel : BaseViewModel, IRegisterViewModel
    {
        private DateTime? _dob;
        private string _email;
        private string _firstName;
        private string _lastName;
        private DateTime _maxDob;
        private DateTime _minDob;
        private string _password;
        private string _passwordPolicyText;
        private string _personTitle;
        private int _selectedTitleIndex;
        private List<Title> _titles;
        private string _username;

        public virtual ICommand RegisterUserCommand { get; private set; }
        /// <summary>
        /// This is projected from Titles on each read, so it follows whatever list Init assigned.
        /// </summary>
        public virtual IEnumerable<string> TitleKeys { get => Titles.Select(t => t.TitleKey); }
        public virtual string Username { get => _username; set => SetObservableProperty(ref _username, value); }
        public virtual DateTime MaxDob { get => _maxDob; set => SetObservableProperty(ref _maxDob, value); }
        public virtual DateTime MinDob { get => _minDob; set => SetObservableProperty(ref _minDob, value); }
        public virtual string PersonTitle { get => _personTitle; set => SetObservableProperty(ref _personTitle, value); }
        public virtual string FirstName { get => _firstName; set => SetObservableProperty(ref _firstName, value); }
        public virtual string LastName { get => _lastName; set => SetObservableProperty(ref _lastName, value); }
        public virtual DateTime? Dob { get => _dob; set => SetObservableProperty(ref _dob, value); }
        public virtual string Email { get => _email; set => SetObservableProperty(ref _email, value); }
        public virtual string Password { get => _password; set => SetObservableProperty(ref _password, value); }
        public virtual int SelectedTitleIndex { get => _selectedTitleIndex; set => SetObservableProperty(ref _selectedTitleIndex, value); }
        public virtual List<Title> Titles { get => _titles; set => SetObservableProperty(ref _titles, value); }
        public virtual string PasswordPolicyText { get => _passwordPolicyText; set => SetObservableProperty(ref _passwordPolicyText, value); }
        

        public RegisterViewModel() : base(false, false)
        {
            // The command awaits RegisterUser but drops its Result, so callers of the command see
            // only the toasts.
            RegisterUserCommand = new Command(async () =>
            {
                await RegisterUser();
            });

            Title = AppResources.RegisterHeaderText;
        }

        public override void Init()
        {
            base.Init();

            // The date limits are set only when an "ADT" passenger type exists. Otherwise MaxDob
            // and MinDob keep their earlier values.
            PaxType adultPaxType = ResourcesManager.Instance.PassengerTypes?.FirstOrDefault(arg => arg.TypeCode == "ADT");

            if(adultPaxType != null)
            {
                // Ages are subtracted from the current time. With a minimum age of 18 and a
                // maximum of 99, the latest allowed birth date is 18 years ago and the earliest is
                // 99 years ago.
                MaxDob = DateTime.Now.AddYears(-adultPaxType.MinimumAge);
                MinDob = DateTime.Now.AddYears(-adultPaxType.MaximumAge);
            }

            // Titles in the Child weight category are left out of the list.
            Titles = ResourcesManager.Instance.Titles?.Where(x => x.WeightCategory != WeightCategory.Child).ToList();
            PasswordPolicyText = ResourcesManager.Instance.DomainSettings?.PasswordPolicyText;
            // Set to -1, an index that matches no entry, so no title starts selected.
            SelectedTitleIndex = -1;

            SubscribeToMemberChangeEvents();
        }

        /// <summary>
        /// Two stages. Any required text field that is null or empty fails at once. Only when all
        /// are filled do the date-of-birth and format validators run, and all six must pass.
        /// </summary>
        public override bool ValidateViewModel()
        {
            var active = !string.IsNullOrEmpty(Username) &&
                         !string.IsNullOrEmpty(Password) &&
                         !string.IsNullOrEmpty(FirstName) &&
                         !string.IsNullOrEmpty(LastName) &&
                         !string.IsNullOrEmpty(Email) &&
                         !string.IsNullOrEmpty(PersonTitle);

            if (active)
            {
                var isDobValid = Dob != null;
                var validUsername = UsernameValidatorBehavior.IsThisValid(Username);
                var firstNameValid = NameValidatorBehaviour.IsThisValid(FirstName);
                var lastNameValid = NameValidatorBehaviour.IsThisValid(LastName);
                var validEmail = EmailValidatorBehavior.IsThisValid(Email);
                var validPassword = PasswordValidatorBehavior.IsThisValid(Password);

                var allValidationsPassed = isDobValid && validUsername && firstNameValid && lastNameValid && validEmail && validPassword;

                return allValidationsPassed;
            }

            return false;
        }

        /// <summary>
        /// The ref flag prevents a second subscription for this page. The handler pops the top
        /// modal only when the modal stack is not empty, which avoids popping from an empty stack.
        /// </summary>
        public virtual void RegisterForNavigationEvents(ref bool registeredForNavigationEvents, INavigation navigation)
        {
            if (!registeredForNavigationEvents)
            {
                MessagingCenter.Subscribe<RegisterViewModel>(this, "NavigateTo_Home", async (x) =>
                {
                    if (navigation.ModalStack.Count > 0) await navigation.PopModalAsync();
                });

                registeredForNavigationEvents = true;
            }
        }

        /// <summary>
        /// Only unsubscribes when the flag says a subscription exists, then clears the flag so a
        /// later register call subscribes again.
        /// </summary>
        public virtual void UnRegisterForNavigationEvents(ref bool registeredForNavigationEvents)
        {
            if (registeredForNavigationEvents)
            {
                MessagingCenter.Unsubscribe<RegisterViewModel>(this, "NavigateTo_Home");

                registeredForNavigationEvents = false;
            }
        }

        /// <summary>
        /// Returns the service's Result, or its own Result when it stops early. Every exit path
        /// after IsBusy is set runs the finally block.
        /// </summary>
        public virtual async Task<Result> RegisterUser()
        {
            // A call made while another registration is running returns DidSucceed = true at once
            // and sends nothing.
            if (IsBusy)
            {
                return new Result() { DidSucceed = true };
            }

            IsBusy = true;

            try
            {
                if (!ValidateViewModel())
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = Plugin.Toasts.ToastNotificationType.Warning,
                        Title = AppResources.RequiredFields,
                        Description = AppResources.RequiredFieldsErrorText
                    });
                    return new Result() { DidSucceed = false };
                }

                var registerResult = await UserManagerService.Instance.RegisterUser(BuildRegisterPayload());

                if (registerResult.DidSucceed)
                {
                    // A successful result can still carry an ErrorMessage. When it does, that text
                    // replaces the standard success text in an info toast.
                    if(!string.IsNullOrEmpty(registerResult.ErrorMessage))
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = Plugin.Toasts.ToastNotificationType.Info,
                            Title = AppResources.SuccessfulRegisterHeader,
                            Description = registerResult.ErrorMessage
                        });
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast
                        {
                            Type = Plugin.Toasts.ToastNotificationType.Info,
                            Title = AppResources.SuccessfulRegisterHeader,
                            Description = AppResources.SuccessfulRegisterText
                        });
                    }

                    // This broadcast reaches the handler added in RegisterForNavigationEvents,
                    // which closes the modal.
                    MessagingCenterWrapper.SendOnMainThread(this, "NavigateTo_Home");
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = Plugin.Toasts.ToastNotificationType.Error,
                        Title = AppResources.Error,
                        Description = registerResult.ErrorMessage
                    });
                }

                return registerResult;
            }
            finally
            {
                // Resetting here re-enables the command even when validation fails or the service
                // call throws.
                IsBusy = false;
            }
        }

        protected virtual RegisterUserPayload BuildRegisterPayload()
        {
            // The title is matched case-insensitively against the full ResourcesManager title
            // list, not the filtered Titles, so "mr" finds a title keyed "MR".
            var gender = ResourcesManager.Instance.Titles.FirstOrDefault(t => t.TitleKey.Equals(PersonTitle, StringComparison.OrdinalIgnoreCase))?.Gender;
            // A gender of 1 is sent when no title matches or when the matched title has no gender.
            int defaultGender = 1;
            if (gender != null)
            {
                defaultGender = (int)gender;
            }


            // The payload holds one email address, marked as default, and the title string exactly
            // as the user chose it.
            var registerUserPayload = new RegisterUserPayload
            {
                Username = Username,
                Password = Password,
                Status = PersonStatus.Active,
                Person = new PersonPayload
                {
                    Details = new PersonDetailsPayload
                    {
                        DateOfBirth = Dob,
                        Gender = defaultGender
                    },
                    EmailAddresses = new List<EmailAddressPayload>
                    {
                        new EmailAddressPayload { Default = true, Email = Email, Type = "P" }
                    },
                    Name = new NamePayload
                    {
                        First = FirstName,
                        Last = LastName,
                        Title = PersonTitle
                    }
                }
            };

            return registerUserPayload;
        }
    }
}
