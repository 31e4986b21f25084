/*
 * Backs a screen where a signed-in member views and edits their profile and can request a password
 * reset. Init loads countries, adult titles and the allowed birth-date range, then fetches the
 * member profile and copies its values into bindable properties. Each editable setter compares the
 * new value with the stored profile and moves a shared change counter, and that counter switches
 * the single action button between returning home and saving. Saving validates the fields, writes
 * only the changed values into UserManager's pending profile and submits it. PageInit must run
 * after Init, because the pickers are filled from Titles and Countries and bound to the
 * selected-index properties.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Payloads.nsk.User;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services.Helpers;
using Plugin.Toasts;
using Prism.Commands;
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class ProfileDetailsViewModel : BaseViewModel, IProfileDetailsViewModel
    {

        #region Private Properties

        private string _billingCountry;
        /// <summary>
        /// Running count of edits that differ from the stored profile; drives HasAnyChanges and,
        /// through it, the action button.
        /// </summary>
        private int _changeCount;
        private string _city;
        private List<Country> _countries;
        private DateTime _dob;
        private string _firstName;
        private bool _hasAnyChanges;
        private string _lastName;
        private DateTime _maxDOB;
        private DateTime _minDOB;
        private string _phoneNumber;
        private string _postalCode;
        private ICommand _profileDetailsButtonCommand;
        private string _profileDetailsButtonText;
        private int _selectedCountryIndex;
        private int _selectedTitleIndex;
        private string _strAddress;
        private string _title;
        private List<Title> _titles;
        #endregion

        #region Public Properties

        public virtual ICommand ProfileDetailsButtonCommand
        {
            get => _profileDetailsButtonCommand;
            set => SetObservableProperty(ref _profileDetailsButtonCommand, value);
        }
        public virtual int SelectedTitleIndex { get => _selectedTitleIndex; set => SetObservableProperty(ref _selectedTitleIndex, value); }
        public virtual int SelectedCountryIndex { get => _selectedCountryIndex; set => SetObservableProperty(ref _selectedCountryIndex, value); }
        public virtual List<Country> Countries { get => _countries; set => SetObservableProperty(ref _countries, value); }
        /// <summary>
        /// Negative values are ignored, so a decrement from zero leaves the count at zero; the
        /// callback sets HasAnyChanges to true for any count above zero and false at zero.
        /// </summary>
        protected virtual int ChangeCount { get => _changeCount; set { if (value >= 0) { SetObservableProperty(ref _changeCount, value, () => { if (value > 0) { HasAnyChanges = true; } else { HasAnyChanges = false; } }); } } }
        /// <summary>
        /// Keeps the button text and command in step: with changes the button shows SaveChanges and
        /// runs SaveChangesCommand, otherwise it shows ReturnToHome and runs ReturnToHomeCommand.
        /// </summary>
        private bool HasAnyChanges { get => _hasAnyChanges; set => SetObservableProperty(ref _hasAnyChanges, value, () => { ProfileDetailsButtonText = value ? AppResources.SaveChanges : AppResources.ReturnToHome; ProfileDetailsButtonCommand = value ? SaveChangesCommand : ReturnToHomeCommand; }); }

        public virtual string ProfileDetailsButtonText { get => _profileDetailsButtonText; set => SetObservableProperty(ref _profileDetailsButtonText, value); }

        public virtual DateTime MaxDOB { get => _maxDOB; set => SetObservableProperty(ref _maxDOB, value); }
        public virtual DateTime MinDOB { get => _minDOB; set => SetObservableProperty(ref _minDOB, value); }

        /// <summary>
        /// Uses the email item flagged Default, or an empty string when there are no email items or
        /// none is flagged.
        /// </summary>
        public virtual string EmailAddress => UserManager.Instance.Profile.Person.EmailAddresses?.Items?.FirstOrDefault(i => i.Default)?.EmailAddress ?? string.Empty;
        public virtual string Username => UserManager.Instance.Profile.User.Username;
        /// <summary>
        /// Same counting rule as the other editable fields: a value that differs from both the
        /// profile and the current field adds one, anything else subtracts one. With profile title
        /// "Mr" and field "Mr", setting "Dr" gives a count of 1 and setting "Mr" again brings it
        /// back to 0.
        /// </summary>
        public virtual string MemberTitle { get => _title; set { if (value != UserManager.Instance.Profile.Person.Name?.Name?.Title && value != _title) { ChangeCount++; } else { ChangeCount--; } SetObservableProperty(ref _title, value); } }
        public virtual List<Title> Titles { get => _titles; set => SetObservableProperty(ref _titles, value); }

        public virtual string FirstName { get => _firstName; set { if (value != UserManager.Instance.Profile.Person.Name?.Name?.FirstName && value != _firstName) { ChangeCount++; } else { ChangeCount--; } SetObservableProperty(ref _firstName, value); } }
        public virtual string LastName { get => _lastName; set { if (value != UserManager.Instance.Profile.Person.Name?.Name?.LastName && value != _lastName) { ChangeCount++; } else { ChangeCount--; } SetObservableProperty(ref _lastName, value); } }
        /// <summary>
        /// The profile date is nullable, so a profile with no date of birth makes any assigned date
        /// count as a change unless it equals the current field.
        /// </summary>
        public virtual DateTime DOB { get => _dob; set { if (value != UserManager.Instance.Profile.Person.DateOfBirth && value != _dob) { ChangeCount++; } else { ChangeCount--; } SetObservableProperty(ref _dob, value); } }

        public virtual string StrAddress { get => _strAddress; set { if (value != UserManager.Instance.Profile.Person.HomeAddress?.Address?.AddressLine1 && value != _strAddress) { ChangeCount++; } else { ChangeCount--; } SetObservableProperty(ref _strAddress, value); } }
        public virtual string City { get => _city; set { if (value != UserManager.Instance.Profile.Person.HomeAddress?.Address?.City && value != _city) { ChangeCount++; } else { ChangeCount--; } SetObservableProperty(ref _city, value); } }
        public virtual string PostalCode { get => _postalCode; set { if (value != UserManager.Instance.Profile.Person.HomeAddress?.Address?.PostalCode && value != _postalCode) { ChangeCount++; } else { ChangeCount--; } SetObservableProperty(ref _postalCode, value); } }
        public virtual string BillingCountry { get => _billingCountry; set { if (value != UserManager.Instance.Profile.Person.HomeAddress?.Address?.CountryCode && value != _billingCountry) { ChangeCount++; } else { ChangeCount--; } SetObservableProperty(ref _billingCountry, value); } }

        public virtual string PhoneNumber { get => _phoneNumber; set { if (value != UserManager.Instance.Profile.Person.HomePhoneNumber?.Number && value != _phoneNumber) { ChangeCount++; } else { ChangeCount--; } SetObservableProperty(ref _phoneNumber, value); } }

        /// <summary>
        /// Looks up the selected title with a culture-aware case-insensitive match and takes its
        /// gender; an empty or unknown title falls back to Male.
        /// </summary>
        public virtual Gender Gender => Titles.FirstOrDefault(t => t.TitleKey.Equals(MemberTitle, StringComparison.CurrentCultureIgnoreCase))?.Gender ?? Gender.Male;
        #endregion

        #region Commands

        private ICommand SaveChangesCommand { get; set; }
        private ICommand ReturnToHomeCommand { get; set; }
        #endregion

        #region Constructors

        public ProfileDetailsViewModel() : base(false, false) { }

        #endregion

        #region Public Methods
        /// <summary>
        /// Resources must load first, because populating the profile looks up indexes in Titles and
        /// Countries; the commands must exist before HasAnyChanges is set so its callback has
        /// commands to assign.
        /// </summary>
        public override void Init()
        {
            InitializeResources();
            SaveChangesCommand = new Command(saveMemberChanges);
            ReturnToHomeCommand = Commands.NavigateHomeCommand;
            ProfileDetailsButtonCommand = ReturnToHomeCommand;
            HasAnyChanges = false;
            InitializeProfile();
        }

        /// <summary>
        /// Reads names from the database rather than the Countries list; yields null when the
        /// database returns no list.
        /// </summary>
        public virtual IList<string> GetCountryPickerElements() => DatabaseManager.Instance.GetCountries()?.Select(x => x.Name).ToList();

        /// <summary>
        /// DisplayAlert returns true only when the confirm button is pressed, so cancelling sends
        /// nothing. ResetPassword is async void and is not awaited here, so this method finishes
        /// before the request does.
        /// </summary>
        public virtual async Task VerifyReset(Page currentPage)
        {
            if (await currentPage.DisplayAlert(AppResources.Warning, $"{AppResources.ConfirmResetPasswordMessage} {EmailAddress}", AppResources.BtnConfirm, AppResources.CancelText))
            {
                // The user name comes from the logged-in profile, together with a fixed domain
                // code.
                var payload = new ForgotPasswordPayload { UserName = Username, DomainCode = "WWW" };
                ResetPassword(payload);
            }
        }

        /// <summary>
        /// Title and date of birth are not checked; every listed text field must be non-empty, the
        /// phone number must pass the phone validator and both names must pass the name validator.
        /// </summary>
        public override bool ValidateViewModel()
        {
            bool result = true;

            if (string.IsNullOrEmpty(BillingCountry) ||
                string.IsNullOrEmpty(FirstName) ||
                string.IsNullOrEmpty(LastName) ||
                string.IsNullOrEmpty(StrAddress) ||
                string.IsNullOrEmpty(City) ||
                string.IsNullOrEmpty(PostalCode) ||
                string.IsNullOrEmpty(PhoneNumber) ||
                !PhoneValidatorBehavior.IsThisValid(PhoneNumber) ||
                !NameValidatorBehaviour.IsThisValid(FirstName) ||
                !NameValidatorBehaviour.IsThisValid(LastName))
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Title picker first, then country picker, then the layout's previous/next actions.
        /// </summary>
        public virtual void PageInit(ICustomPicker countryPicker, ICustomPicker titlePicker, StackLayout rootStack)
        {
            InitializeTitlePicker(titlePicker);
            InitializeCountryPicker(countryPicker);
            UIHelper.ConfigurePreviousAndNextActions(rootStack, null);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Async void, so callers cannot await it; the profile fields fill in later, once the fetch
        /// completes.
        /// </summary>
        protected virtual async void InitializeProfile()
        {
            ProfileDetailsButtonText = AppResources.ReturnToHome;

            try
            {
                // The continuation reads action.Result, so a faulted fetch rethrows here and lands
                // in the catch block. A failed but non-throwing fetch leaves the properties empty.
                await GetMemberProfile().ContinueWith(action =>
                {
                    if (action.Result.DidSucceed)
                    {
                        populatePropertiesWithMemberData();
                    }
                });
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
                // After an exception the properties are still filled from whatever profile
                // UserManager already holds.
                populatePropertiesWithMemberData();
            }

            // Filling the properties runs the counting setters, so the counter is reset afterwards
            // to start the screen with no pending changes and the return-home button.
            ChangeCount = 0;
        }

        /// <summary>
        /// Does nothing when there is no profile or person. Because each value is copied from the
        /// profile, the setters see equal values and decrement instead of increment.
        /// </summary>
        protected virtual void populatePropertiesWithMemberData()
        {
            if (UserManager.Instance?.Profile is null || UserManager.Instance.Profile.Person is null)
                return;

            MemberTitle = UserManager.Instance.Profile.Person.Name?.Name?.Title;
            FirstName = UserManager.Instance.Profile.Person.Name?.Name?.FirstName;
            LastName = UserManager.Instance.Profile.Person.Name?.Name?.LastName;
            // A missing date of birth leaves DOB at its previous value, which stays DateTime's
            // default on first load.
            if (UserManager.Instance.Profile.Person.DateOfBirth != null) DOB = (DateTime)UserManager.Instance.Profile.Person.DateOfBirth;

            StrAddress = UserManager.Instance.Profile.Person.HomeAddress?.Address?.AddressLine1;
            City = UserManager.Instance.Profile.Person.HomeAddress?.Address?.City;
            PostalCode = UserManager.Instance.Profile.Person.HomeAddress?.Address?.PostalCode;
            BillingCountry = UserManager.Instance.Profile.Person.HomeAddress?.Address?.CountryCode;

            PhoneNumber = UserManager.Instance.Profile.Person.HomePhoneNumber?.Number;

            // Matches titles ignoring case with ordinal comparison; an empty title or one not in
            // the list gives -1, since IndexOf of a missing item returns -1.
            SelectedTitleIndex = string.IsNullOrEmpty(MemberTitle) ? -1 : Titles.IndexOf(Titles.FirstOrDefault(t => t.TitleKey.Equals(MemberTitle, StringComparison.OrdinalIgnoreCase)));
            // Country codes are compared exactly, case included; no match yields -1, leaving the
            // picker unselected.
            SelectedCountryIndex = string.IsNullOrEmpty(BillingCountry) ? -1 : Countries.IndexOf(Countries.FirstOrDefault(c => c.Code == BillingCountry));
        }

        protected virtual void InitializeResources()
        {
            Countries = ResourcesManager.Instance.CountriesOrderedByName;
            // Titles whose weight category is Child are dropped, so only adult titles can be
            // picked.
            Titles = ResourcesManager.Instance.Titles.Where(x => x.WeightCategory != WeightCategory.Child).ToList(); //Remove children titles
            // The birth-date limits come from the passenger type with code "ADT".
            var adultType = ResourcesManager.Instance.PassengerTypes.FirstOrDefault(arg => arg.TypeCode == "ADT");
            var maxDate = DateTime.Now;
            // The youngest allowed birth date is MinimumAge years before now, and the oldest is
            // MaximumAge years before now. With MinimumAge 16 and MaximumAge 99, MaxDOB is 16
            // years ago and MinDOB is 99 years ago.
            MaxDOB = maxDate.AddYears(-adultType.MinimumAge);
            MinDOB = maxDate.AddYears(-adultType.MaximumAge);
        }

        /// <summary>
        /// Turns IsBusy on for the request and shows an error toast on failure, using the server's
        /// message when there is one and the generic request error otherwise. The result is
        /// returned so InitializeProfile can decide whether to populate.
        /// </summary>
        protected virtual async Task<Result> GetMemberProfile()
        {
            IsBusy = true;

            Result result = await UserManagerService.Instance.GetMemberProfile();

            if (!result.DidSucceed)
            {
                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Type = ToastNotificationType.Error,
                        Title = AppResources.Error,
                        Description = result.ErrorMessage
                    });
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Type = ToastNotificationType.Error,
                        Title = AppResources.Error,
                        Description = AppResources.GenericRequestError
                    });
                }
            }
            IsBusy = false;
            return result;
        }

        /// <summary>
        /// On failure only a toast is shown. On success, a logged-in member is logged out and told
        /// so with an info toast, since the password is being reset.
        /// </summary>
        public virtual async void ResetPassword(ForgotPasswordPayload payload)
        {
            IsBusy = true;

            Result result = await UserManager.Instance.ForgotPassword(payload);

            if (!result.DidSucceed)
            {
                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Type = ToastNotificationType.Error,
                        Title = AppResources.Error,
                        Description = result.ErrorMessage
                    });
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Type = ToastNotificationType.Error,
                        Title = AppResources.Error,
                        Description = AppResources.GenericRequestError
                    });
                }
            }
            else if (UserManager.Instance.IsLoggedIn)
            {
                result = await UserManager.Instance.LogoutUser();
                ToastManager.Instance.ShowToast(new Toast()
                {
                    Type = ToastNotificationType.Info,
                    Title = AppResources.LogoutSuccessfulHeader,
                    Description = AppResources.LogoutSuccessful
                });
            }
            IsBusy = false;
        }

        /// <summary>
        /// Invalid input shows a warning toast and sends nothing. On a successful save the counter
        /// returns to zero, which swaps the button back to ReturnToHome.
        /// </summary>
        private async void saveMemberChanges()
        {
            if (ValidateViewModel())
            {
                // The pending profile must be filled before the save call, because
                // SaveMemberProfileChanges takes no arguments and works from UserManager's state.
                PopulatePendingProfileWithChanges();

                IsBusy = true;
                var result = await UserManager.Instance.SaveMemberProfileChanges();
                if (!result.DidSucceed)
                {
                    if (!string.IsNullOrEmpty(result.ErrorMessage))
                    {
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.Error,
                            Description = result.ErrorMessage
                        });
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Type = ToastNotificationType.Error,
                            Title = AppResources.Error,
                            Description = AppResources.GenericRequestError
                        });
                    }
                }
                else
                {
                    ChangeCount = 0;
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Type = ToastNotificationType.Info,
                        Title = AppResources.ChangesSuccessfullySavedHeader,
                        Description = AppResources.ChangesSuccessfullySaved
                    });
                }
                IsBusy = false;
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast()
                {
                    Type = ToastNotificationType.Warning,
                    Title = AppResources.RequiredFields,
                    Description = AppResources.CompleteAllFieldsErrorMessage
                });
            }
        }

        /// <summary>
        /// Writes into UserManager.PendingProfile only the values that ReturnValueWithChanges
        /// reports as changed; unchanged text fields become null there.
        /// </summary>
        protected virtual void PopulatePendingProfileWithChanges()
        {
            var addressAddressLine1 = ReturnValueWithChanges(UserManager.Instance.Profile?.Person?.HomeAddress?.Address?.AddressLine1, StrAddress);
            var addressCity = ReturnValueWithChanges(UserManager.Instance.Profile?.Person?.HomeAddress?.Address?.City, City);
            var addressPostalCode = ReturnValueWithChanges(UserManager.Instance.Profile?.Person?.HomeAddress?.Address?.PostalCode, PostalCode);
            var phoneNumber = ReturnValueWithChanges(UserManager.Instance.Profile?.Person?.HomePhoneNumber?.Number, PhoneNumber);
            var countryCode = ReturnValueWithChanges(UserManager.Instance.Profile?.Person?.HomeAddress?.Address?.CountryCode, BillingCountry);

            // An address is attached only if at least one address field changed. Unchanged fields
            // inside it are null, and it reuses the existing home address key.
            if (!string.IsNullOrEmpty(addressAddressLine1) ||
                !string.IsNullOrEmpty(addressCity) ||
                !string.IsNullOrEmpty(addressPostalCode) ||
                !string.IsNullOrEmpty(countryCode)
                )
            {
                var pendingAddresses = new Addresses();
                var pendingAddressItem = new AddressItem()
                {
                    Address = new Address()
                    {
                        AddressLine1 = addressAddressLine1,
                        City = addressCity,
                        PostalCode = addressPostalCode,
                        CountryCode = countryCode
                    },
                    Key = UserManager.Instance.Profile?.Person?.HomeAddress?.Key
                };
                pendingAddresses.Items.Add(pendingAddressItem);
                UserManager.Instance.PendingProfile.Person.Addresses = pendingAddresses;
            }

            // The phone number is replaced only when it changed, keeping the key of the existing
            // home phone.
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                UserManager.Instance.PendingProfile.Person.HomePhoneNumber = new PersonPhoneNumber(new PhoneNumber()
                { Number = phoneNumber, Key = UserManager.Instance.Profile?.Person?.HomePhoneNumber?.Key });
            }

            // Name fields are always assigned, so an unchanged name part is set to null in the
            // pending profile.
            UserManager.Instance.PendingProfile.Person.Name.Name.Title = ReturnValueWithChanges(UserManager.Instance.Profile?.Person?.Name?.Name?.Title, MemberTitle);
            UserManager.Instance.PendingProfile.Person.Name.Name.FirstName = ReturnValueWithChanges(UserManager.Instance.Profile?.Person?.Name?.Name?.FirstName, FirstName);
            UserManager.Instance.PendingProfile.Person.Name.Name.LastName = ReturnValueWithChanges(UserManager.Instance.Profile?.Person?.Name?.Name?.LastName, LastName);
            // A DOB still at DateTime's default is treated as no date. Because the original is a
            // DateTime, an unchanged date returns the original instead of null, so the pending
            // profile keeps the stored birth date.
            UserManager.Instance.PendingProfile.Person.DateOfBirth = ReturnValueWithChanges(UserManager.Instance.Profile.Person.DateOfBirth, DOB == default(DateTime) ? (DateTime?)null : DOB);
            // Gender is always sent, derived from the currently selected title.
            UserManager.Instance.PendingProfile.Person.Gender = Gender;
        }

        /// <summary>
        /// Compares values by their ToString text. With original "Ann" and new "Bo" it returns
        /// "Bo"; with "Ann" and "Ann" it returns null; with null and "Bo" it returns "Bo"; with
        /// "Ann" and null it returns null.
        /// </summary>
        protected T ReturnValueWithChanges<T>(T originalValue, T newValue)
        {
            if (originalValue == null && newValue != null)
            {
                return newValue;
            }
            else if (originalValue != null && newValue != null && originalValue.ToString() != newValue.ToString())
            {
                return newValue;
            }
            else if (originalValue is DateTime) //we are dealing with dates, return original value
            {
                return originalValue;
            }
            else
            {
                return default(T);
            }
        }

        /// <summary>
        /// Items are added in Countries order, so a picker index is also an index into Countries
        /// and matches SelectedCountryIndex.
        /// </summary>
        public virtual void InitializeCountryPicker(ICustomPicker countryPicker)
        {
            countryPicker.Items.Clear();
            foreach (var country in Countries)
            {
                countryPicker.Items.Add(country.Name);
            }

            ((CustomPicker)countryPicker).SetBinding(Picker.SelectedIndexProperty, nameof(SelectedCountryIndex));
            ((CustomPicker)countryPicker).SelectedIndexChanged += (sender, e) =>
            {
                // Maps the chosen name back to its country code; clearing the selection sets
                // BillingCountry to empty, which then fails validation.
                var picker = sender as Picker;
                if (picker?.SelectedIndex > -1)
                {
                    var countryName = picker.Items[picker.SelectedIndex];
                    this.BillingCountry = this.Countries.FirstOrDefault(c => c.Name == countryName).Code;
                }
                else
                {
                    this.BillingCountry = string.Empty;
                }
            };
        }

        /// <summary>
        /// Items follow Titles order, so picker indexes line up with SelectedTitleIndex set during
        /// population.
        /// </summary>
        public virtual void InitializeTitlePicker(ICustomPicker titlePicker)
        {
            titlePicker.Items.Clear();
            loadTitlePickerItems(titlePicker);

            ((Picker)titlePicker).SetBinding(Picker.SelectedIndexProperty, nameof(SelectedTitleIndex));
            ((Picker)titlePicker).SelectedIndexChanged += (sender, e) =>
            {
                var picker = (Picker)sender;
                // A cleared selection sets the title to empty, so Gender falls back to Male.
                if (picker.SelectedIndex >= 0)
                {
                    var item = picker.Items[picker.SelectedIndex];
                    MemberTitle = setMemberTitle(item);
                }
                else
                {
                    MemberTitle = string.Empty;
                }
            };
        }

        protected virtual void loadTitlePickerItems(ICustomPicker titlePicker)
        {
            foreach (var title in Titles)
            {
                titlePicker.Items.Add(title.TitleKey);
            }
        }

        /// <summary>
        /// Identity mapping from picker text to stored title; subclasses can override it to convert
        /// between display text and title key.
        /// </summary>
        protected virtual string setMemberTitle(string selectedTitle)
        {
            return selectedTitle;
        }
        #endregion
    }
}
