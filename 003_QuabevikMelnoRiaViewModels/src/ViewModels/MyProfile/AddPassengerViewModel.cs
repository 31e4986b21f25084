/*
 * Collects one new passenger's title, first and last name, gender, nationality and date of birth,
 * and posts it through IGoResourceService. PageInit must run after construction: it loads
 * countries and titles from ResourcesManager, fills the three pickers, binds each picker's
 * selected index to this view model and attaches handlers that write the chosen values into the
 * shared Passenger object. The title handler also moves the allowed date-of-birth window and
 * resets the date. AddPassenger, run by SavePassengerCommand, checks the field rules, then the
 * title and gender pairing, and posts the passenger. On success it pops the page; otherwise it
 * shows warning or error toasts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Interfaces;
using static Quabevik.MelnoRia.Services.Services.GoResourceService;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Pages;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels.MyProfile
{
    public partial class AddPassengerViewModel : BaseViewModel, IAddPassengerViewModel
    {
        public GoPassenger _passenger;
        public List<GoPassenger> goPassengers;
        IGoResourceService _goResourceService;
        public virtual IAddPassengerPage View { get; set; }
        private int _selectedCountryIndex = -1;
        private int _selectedTitleIndex = -1;
        private int _selectedGenderIndex = -1;
        private string _title;
        private List<Title> _titles;
        private List<Country> _countries;
        /// <summary>
        /// Starting date-of-birth window, computed once at construction: from 100 years ago up to
        /// now. Any title selection later replaces both limits.
        /// </summary>
        private DateTime _maxDOB = DateTime.Now.AddYears(0);
        private DateTime _minDOB = DateTime.Now.AddYears(-100);
        public ICommand SavePassengerCommand { get; private set; }
        /// <summary>
        /// Both names must be 2 to 25 ASCII letters and nothing else, so "Anne-Marie", "O'Neil",
        /// "Van Dyke" or accented letters fail, as does a single letter.
        /// </summary>
        string _firstNameRegx = "^[A-Za-z]{2,25}$";
        string _lastNameRegx = "^[A-Za-z]{2,25}$";

        public virtual int SelectedTitleIndex
        {
            get
            {
                return _selectedTitleIndex;
            }
            set
            {
                SetObservableProperty(ref _selectedTitleIndex, value);
            }
        }

        public virtual int SelectedGenderIndex
        {
            get
            {
                return _selectedGenderIndex;
            }
            set
            {
                SetObservableProperty(ref _selectedGenderIndex, value);
            }
        }

        public virtual int SelectedCountryIndex
        {
            get
            {
                return _selectedCountryIndex;
            }
            set
            {
                SetObservableProperty(ref _selectedCountryIndex, value);
            }
        }

        public virtual List<Country> Countries
        {
            get
            {
                return _countries;
            }
            set
            {
                SetObservableProperty(ref _countries, value);
            }
        }

        public virtual List<Title> Titles
        {
            get
            {
                return _titles;
            }
            set
            {
                SetObservableProperty(ref _titles, value);
            }
        }

        public virtual DateTime MaxDob
        {
            get
            {
                return _maxDOB;
            }
            set
            {
                SetObservableProperty(ref _maxDOB, value);
            }
        }

        public virtual DateTime MinDob
        {
            get
            {
                return _minDOB;
            }
            set
            {
                SetObservableProperty(ref _minDOB, value);
            }
        }
        /// <summary>
        /// The one object that the picker handlers write into and that every validity property
        /// reads. Replacing it drops whatever the pickers have already stored.
        /// </summary>
        public GoPassenger Passenger
        {
            get
            {
                return _passenger;
            }
            set
            {
                SetObservableProperty(ref _passenger, value);
            }
        }
        public List<GoPassenger> Passengers
        {
            get
            {
                return goPassengers;
            }
            set
            {
                SetObservableProperty(ref goPassengers, value);
            }
        }
        /// <summary>
        /// Empty or null is checked first so the regex never sees null. These getters assume
        /// Passenger is non-null, which the constructor ensures.
        /// </summary>
        public bool IsFirstNameValid
        {
            get
            {
                if (string.IsNullOrEmpty(Passenger.FirstName))
                {
                    return false;
                }
                return Regex.IsMatch(Passenger.FirstName, _firstNameRegx);
            }
        }
        public bool IsLastNameValid
        {
            get
            {
                if (string.IsNullOrEmpty(Passenger.LastName))
                {
                    return false;
                }
                return Regex.IsMatch(Passenger.LastName, _lastNameRegx);
            }
        }
        /// <summary>
        /// Nationality, title and gender are only checked for being non-empty; their values come
        /// from the pickers, which store a country code, a title key and "Male" or "Female".
        /// </summary>
        public bool IsNationalityValid
        {
            get
            {
                if (string.IsNullOrEmpty(Passenger.Nationality))
                {
                    return false;
                }
                return true;
            }
        }
        public bool IsTitleValid
        {
            get
            {
                if (string.IsNullOrEmpty(Passenger.Title))
                {
                    return false;
                }
                return true;
            }
        }
        public bool IsGenderValid
        {
            get
            {
                if (string.IsNullOrEmpty(Passenger.Gender))
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// Compares exact uppercase title keys with the exact strings "Male" and "Female". MR or
        /// MSTR with Female fails, MS, MRS or MISS with Male fails, and every other title, such as
        /// DR, passes with any gender. An empty gender also passes here; IsGenderValid catches that
        /// case.
        /// </summary>
        public bool IsTitleGenderValid
        {
            get
            {
                if (Passenger.Title == "MR" || Passenger.Title == "MSTR")
                {
                    if (Passenger.Gender == "Female")
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else if (Passenger.Title == "MS" || Passenger.Title == "MRS" || Passenger.Title == "MISS")
                {
                    if (Passenger.Gender == "Male")
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
        }

        bool _isSwitchToggled;
        public bool IsSwitchToggled
        {
            get
            {
                return _isSwitchToggled;
            }
            set
            {
                SetObservableProperty(ref _isSwitchToggled, value);
            }
        }
        /// <summary>
        /// Passenger is created with today's date of birth so the date field has a value before any
        /// title is chosen.
        /// </summary>
        public AddPassengerViewModel() : base(false, false)
        {
            _goResourceService = DependencyService.Get<IGoResourceService>();
            SavePassengerCommand = new Command(AddPassenger);
            if (Passenger == null)
            {
                Passenger = new GoPassenger();
                Passenger.DateOfBirth = DateTime.Now;
            }
        }

        public override void Init()
        {
            base.Init();
        }

        /// <summary>
        /// Countries and Titles must be set before the picker initializers run, because those
        /// methods read them. InitializeTitlePicker also replaces Titles with a reordered list.
        /// </summary>
        public virtual void PageInit(ICustomPicker countryPicker, ICustomPicker titlePicker, ICustomPicker genderPicker, StackLayout rootStack)
        {
            Countries = ResourcesManager.Instance.CountriesOrderedByName;
            Titles = ResourcesManager.Instance.Titles.ToList();
            InitializeTitlePicker(titlePicker);
            InitializeCountryPicker(countryPicker);
            InitializeGenderPicker(genderPicker);
            UIHelper.ConfigurePreviousAndNextActions(rootStack, null);
        }

        public virtual void InitializeTitlePicker(ICustomPicker titlePicker)
        {
            // Clearing first keeps the list free of duplicate items if the picker is filled again.
            titlePicker.Items.Clear();
            loadTitlePickerItems(titlePicker);
            ((Picker)titlePicker).SetBinding(Picker.SelectedIndexProperty, "SelectedTitleIndex");
            if (!string.IsNullOrEmpty(Passenger.Title))
            {
                // Maps an existing title key to its description by case-insensitive key match. If
                // nothing matches, the description is null, IndexOf returns -1 and no title is
                // selected.
                var titleDescription = Titles.FirstOrDefault(title => title.TitleKey.ToUpper() == Passenger.Title.ToUpper())?.Description;
                SelectedTitleIndex = titlePicker.Items.IndexOf(titleDescription);
            }
            ((Picker)titlePicker).SelectedIndexChanged += (sender, e) => {
                var picker = (Picker)sender;
                if (picker.SelectedIndex >= 0)
                {
                    // MISS and MSTR get a date window from 12 years ago up to today, and the date
                    // resets to today. Every other title gets a window from 119 to 12 years ago,
                    // and the date resets to exactly 12 years ago. Example: picking the MR
                    // description sets MinDob to now minus 119 years and MaxDob and DateOfBirth to
                    // now minus 12 years. Any date entered earlier is overwritten.
                    MaxDob = DateTime.Now.AddYears(0);
                    MinDob = DateTime.Now.AddYears(-119);
                    var strSelectedTitle = picker.Items[picker.SelectedIndex];
                    // The picker shows descriptions, but Passenger stores the title key, so the
                    // chosen text is converted back.
                    Passenger.Title = setMemberTitle(strSelectedTitle);
                    if (Passenger.Title == "MISS" || Passenger.Title == "MSTR")
                    {
                        MaxDob = DateTime.Now.AddYears(0);
                        Passenger.DateOfBirth = DateTime.Now.AddYears(0);
                        MinDob = DateTime.Now.AddYears(-12);
                    }
                    else
                    {
                        MinDob = DateTime.Now.AddYears(-119);
                        MaxDob = DateTime.Now.AddYears(-12);
                        Passenger.DateOfBirth = DateTime.Now.AddYears(-12);
                    }
                }
                else
                {
                    // A cleared selection empties the title, so IsTitleValid then fails.
                    Passenger.Title = string.Empty;
                }
            };
        }

        public virtual void InitializeCountryPicker(ICustomPicker countryPicker)
        {
            countryPicker.Items.Clear();
            // Items are added in the same order as Countries, so a picker index is also an index
            // into Countries.
            foreach (var country in Countries)
                countryPicker.Items.Add(country.Name);
            ((Picker)countryPicker).SetBinding(Picker.SelectedIndexProperty, nameof(SelectedCountryIndex));
            ((Picker)countryPicker).SelectedIndexChanged += (sender, e) =>
            {
                var picker = (Picker)sender;
                // Stores the country's Code rather than the displayed Name. A cleared selection
                // (index -1) empties it.
                Passenger.Nationality = picker.SelectedIndex >= 0 ? Countries[picker.SelectedIndex].Code : string.Empty;
            };
        }

        public virtual void InitializeGenderPicker(ICustomPicker genderPicker)
        {
            genderPicker.Items.Clear();
            loadGenderPickerItems(genderPicker);
            ((Picker)genderPicker).SetBinding(Picker.SelectedIndexProperty, "SelectedGenderIndex");
            if (!string.IsNullOrEmpty(Passenger.Gender))
            {
                // Pre-selects only when the stored gender equals "Male" or "Female" exactly; any
                // other text gives -1 and leaves the picker unselected.
                SelectedGenderIndex = genderPicker.Items.IndexOf(Passenger.Gender);
            }
            ((Picker)genderPicker).SelectedIndexChanged += (sender, e) =>
            {
                var picker = (Picker)sender;
                if (picker.SelectedIndex >= 0)
                {
                    var strSelectedGender = picker.Items[picker.SelectedIndex];
                    // The displayed text itself becomes Gender, which is what IsTitleGenderValid
                    // compares against.
                    Passenger.Gender = strSelectedGender;
                }
                else
                {
                    Passenger.Gender = string.Empty;
                }
            };
        }

        /// <summary>
        /// These two strings are both the picker's displayed items and the values later stored in
        /// Passenger.Gender.
        /// </summary>
        protected virtual void loadGenderPickerItems(ICustomPicker genderPicker)
        {
            genderPicker.Items.Add("Male");
            genderPicker.Items.Add("Female");
        }

        /// <summary>
        /// Matches descriptions without regard to case. The description comes from the picker
        /// items, which were built from this same Titles list, so a match is expected.
        /// </summary>
        protected virtual string setMemberTitle(string description)
        {
            var filterTitles = Titles.FirstOrDefault(title => title.Description.Equals(description, StringComparison.OrdinalIgnoreCase));
            return filterTitles.TitleKey;
        }

        /// <summary>
        /// Puts MR, MRS, MS and DR first in that order, then the remaining titles in their existing
        /// order. Example: [DR, MISS, MR, MRS, MS, MSTR] becomes [MR, MRS, MS, DR, MISS, MSTR].
        /// Each of the four keys is expected to be present in Titles.
        /// </summary>
        protected virtual void loadTitlePickerItems(ICustomPicker titlePicker)
        {
            var titleCodes = new List<Title>();
            titleCodes.Add(Titles.Where(u => u.TitleKey == "MR").FirstOrDefault());
            titleCodes.Add(Titles.Where(u => u.TitleKey == "MRS").FirstOrDefault());
            titleCodes.Add(Titles.Where(u => u.TitleKey == "MS").FirstOrDefault());
            titleCodes.Add(Titles.Where(u => u.TitleKey == "DR").FirstOrDefault());
            foreach (var title in Titles)
            {
                if (title.TitleKey != "MR" && title.TitleKey != "MRS" && title.TitleKey != "MS" && title.TitleKey != "DR")
                {
                    titleCodes.Add(title);
                }
            }
            // Titles becomes the reordered list, so picker item positions follow Titles order.
            Titles = titleCodes;
            foreach (var title in Titles)
            {
                titlePicker.Items.Add(title.Description);
            }
        }

        /// <summary>
        /// Short-circuits at the first failing field. The title and gender pairing is checked
        /// separately in AddPassenger so that it gets its own message.
        /// </summary>
        public bool ValidationViewModel()
        {

            return IsFirstNameValid
                && IsLastNameValid
                && IsNationalityValid
                && IsTitleValid
                && IsGenderValid;
        }

        public bool ValidateTitle()
        {
            return IsTitleGenderValid;
        }
        /// <summary>
        /// Runs as an async void command. The loading dialog shown at the start is hidden exactly
        /// once on every path that returns normally: before the early return on success, or at the
        /// end otherwise. Exceptions from PostPassenger are not caught here.
        /// </summary>
        public async void AddPassenger()
        {
            ToastManager.Instance.ShowToast(new Toast()
            {
                Title = "Passengers",
                Description = $"add passenger clicked",
                Type = Plugin.Toasts.ToastNotificationType.Info
            });
            UserDialogsManager.Instance.ShowLoadingDialog("Loading");
            if (ValidationViewModel())
            {
                if (ValidateTitle())
                {
                    // Success needs a successful call, a non-null MelnoRiaResponseObject and
                    // IsSuccess true; every other outcome falls through to the generic error
                    // toast.
                    var resourceData = await _goResourceService.PostPassenger(this.Passenger);
                    if (resourceData.DidSucceed && resourceData.ResponseObject != null)
                    {
                        var melnoRiaResponse = resourceData.ResponseObject as MelnoRiaResponseObject;
                        if (melnoRiaResponse != null)
                        {
                            if (melnoRiaResponse.IsSuccess)
                            {
                                // The page is popped before the server's message is shown as a
                                // toast.
                                await this.View.Navigation.PopAsync();
                                ToastManager.Instance.ShowToast(new Toast()
                                {
                                    Title = "Passengers",
                                    Description = melnoRiaResponse.Message,
                                    Type = Plugin.Toasts.ToastNotificationType.Info
                                });
                                UserDialogsManager.Instance.HideLoadingDialog();
                                return;
                            }
                        }
                    }
                    // Reached when the call failed, the response object is null or not a
                    // MelnoRiaResponseObject, or IsSuccess is false.
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Title = "Error",
                        Description = "An error occured while trying. Please try again after sometime",
                        Type = Plugin.Toasts.ToastNotificationType.Error
                    });
                }
                else
                {
                    DisplayTitleError();
                }
            }
            else
            {
                DisplayErrorMessage();
            }
            UserDialogsManager.Instance.HideLoadingDialog();
        }
        public void DisplayTitleError()
        {
            ToastManager.Instance.ShowToast(new Toast()
            {
                Title = "Passenger Details",
                Description = "The selected gender is not valid for the selected title",
                Type = Plugin.Toasts.ToastNotificationType.Warning
            });
        }
        /// <summary>
        /// Title, first name and last name form an else-if chain, so only the first of these that
        /// fails is reported. Gender and nationality are checked on their own, so one call can show
        /// up to three toasts. Example: empty title, empty gender and no nationality give three
        /// toasts: Title, Gender and Nationality.
        /// </summary>
        public void DisplayErrorMessage()
        {
            if (!IsTitleValid)
            {
                errorMessage("Title");
            }
            else if (!IsFirstNameValid)
            {
                if (string.IsNullOrEmpty(Passenger.FirstName))
                {
                    errorMessage("First name");
                }
                else
                {
                    // The name is non-empty but failed the regex. If NameValidatorBehaviour
                    // rejects it, an invalid-name toast is shown; otherwise the length message is
                    // shown, as for a 30-letter name.
                    if (!NameValidatorBehaviour.IsThisValid(Passenger.FirstName))
                    {
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Type = Plugin.Toasts.ToastNotificationType.Warning,
                            Title = "Invalid First Name",
                            Description = "Please enter a valid First Name"
                        });
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Title = AppResources.RequiredFields,
                            Description = "First name should have between 2-25 characters only.",
                            Type = Plugin.Toasts.ToastNotificationType.Warning
                        });
                    }
                }
            }
            else if (!IsLastNameValid)
            {
                if (string.IsNullOrEmpty(Passenger.LastName))
                {
                    errorMessage("Last name");
                }
                else
                {
                    if (!NameValidatorBehaviour.IsThisValid(Passenger.LastName))
                    {
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Type = Plugin.Toasts.ToastNotificationType.Warning,
                            Title = "Invalid Last Name",
                            Description = "Please enter a valid Last Name"
                        });
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Title = AppResources.RequiredFields,
                            Description = "Last name should have between 2-25 characters only.",
                            Type = Plugin.Toasts.ToastNotificationType.Warning
                        });
                    }
                }
            }
            if (!IsGenderValid)
            {
                errorMessage("Gender");
            }
            if (!IsNationalityValid)
            {
                errorMessage("Nationality");
            }
        }
        /// <summary>
        /// Builds "&lt;field&gt; cannot be empty.", for example "Gender cannot be empty."
        /// </summary>
        public void errorMessage(string field)
        {
            ToastManager.Instance.ShowToast(new Toast()
            {
                Title = AppResources.Error,
                Description = $"{field} cannot be empty.",
                Type = Plugin.Toasts.ToastNotificationType.Error
            });
        }
    }

    internal class MemberAddDocumentViewModel
    {
        public MemberAddDocumentViewModel()
        {
        }
    }
}
