/*
 * Drives a page that lists a user's saved passengers and lets them add, edit or delete one through
 * a form with title, gender and country pickers and separate adult and child date-of-birth
 * pickers. The page calls PageInit with its pickers to fill them, bind their selected indexes and
 * attach handlers that write the chosen title key, gender and country code into the shared
 * Passenger object. Init then loads the list. AddPassenger validates Passenger, adjusts its birth
 * date against the age text, posts it through IGoResourceService and refetches the list, and
 * deletePassenger refetches after a delete in the same way. editPassenger copies a listed
 * passenger and sets the picker indexes from its stored codes, so the handlers re-derive the same
 * values.
 */
#region Using Directives
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Services;
using static Quabevik.MelnoRia.Services.Services.GoResourceService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Views;
using Plugin.Toasts;
using Xamarin.Forms;
#endregion

namespace Quabevik.MelnoRia.ViewModels
{
    public partial class PassengerListViewModel : BaseViewModel , IPassengerListViewModel
    {
        #region Instance Variables
        /// <summary>
        /// Resolved once in the constructor from DependencyService. Every post, delete and list
        /// request in this class goes through it.
        /// </summary>
        private IGoResourceService _goResourceService;
        private ICommand _addPassengerCommand;
        private ICommand _deletePassengerCommand;
        private ICommand _editPassengerCommand;
        private ICommand _cancelCommand;
        private int titlePickerCount = 0;
        /// <summary>
        /// Stored by PageInit so that showForm, editPassenger and FetchPassengersList can turn a
        /// country, title or gender name into a picker item index. These fields are null until
        /// PageInit runs, so those methods need PageInit to have run first.
        /// </summary>
        private ICustomPicker countryPicker;
        private ICustomPicker titlePicker;
        private ICustomPicker genderPicker;
        #endregion

        #region Public Properties
        /// <summary>
        /// Page callbacks that show, hide or swap the form and confirm deletes. Commands use it
        /// without a null check, so it must be assigned before any command fires.
        /// </summary>
        public virtual IPassengerListPage View { get; set; }
        public ICommand TripSelected { get; private set; }
        public ICommand SavePassengerCommand { get; private set; }
        public ICommand ShowFormCommand { get; private set; }
        public ICommand AddPassengerCommand { get; private set; }
        public ICommand CancelCommand { get; private set; }
        /// <summary>
        /// The adult and child date pickers are shown one at a time. The title handler always sets
        /// both flags together, one true and one false.
        /// </summary>
        private bool _showAdultDatePicker = true;

        public bool ShowAdultDatePicker
        {
            get => _showAdultDatePicker;
            set => SetObservableProperty(ref _showAdultDatePicker, value);
        }

        private bool _showChildDatePicker = false;

        public bool ShowChildDataPicker
        {
            get => _showChildDatePicker;
            set => SetObservableProperty(ref _showChildDatePicker, value);
        }
        /// <summary>
        /// The passenger bound to the form. showForm, editPassenger and the empty-list branch
        /// replace it with a new instance, and the picker handlers always write into whichever
        /// instance is current.
        /// </summary>
        public GoPassenger _passenger;
        /// <summary>
        /// Either ADD or EDIT. In ADD mode a title change also resets the date of birth to a
        /// default for that title. EDIT keeps the stored date.
        /// </summary>
        private string _mode = "ADD";
        public List<GoPassenger> goPassengers = new List<GoPassenger>();

        private string _title;

        public virtual string Mode
        {
            get => _mode;
            set => SetObservableProperty(ref _mode, value);
        }
        private List<Title> _titles;
        /// <summary>
        /// -1 means nothing is selected, the same convention Picker uses. When a bound index
        /// becomes -1, the matching handler clears its field on Passenger.
        /// </summary>
        private int _selectedCountryIndex = -1;
        private int _selectedTitleIndex = -1;
        public virtual int SelectedTitleIndex
        {
            get => _selectedTitleIndex;
            set => SetObservableProperty(ref _selectedTitleIndex, value);
        }
        private int _selectedGenderIndex = -1;

        public virtual int SelectedGenderIndex
        {
            get => _selectedGenderIndex;
            set => SetObservableProperty(ref _selectedGenderIndex, value);
        }
        public virtual int SelectedCountryIndex
        {
            get => _selectedCountryIndex;
            set => SetObservableProperty(ref _selectedCountryIndex, value);
        }
        private List<Country> _countries;

        public virtual List<Country> Countries
        {
            get => _countries;
            set => SetObservableProperty(ref _countries, value);
        }
        public virtual List<Title> Titles
        {
            get => _titles;
            set => SetObservableProperty(ref _titles, value);
        }
        /// <summary>
        /// Default ranges are fixed when the view model is built and are refreshed later by
        /// PageInit, the title handler and editPassenger. Adult allows birth dates from 100 years
        /// ago up to exactly 12 years ago. Child allows from 12 years less a day ago up to now.
        /// Someone whose 12th birthday is today therefore fits the adult range but not the child
        /// range.
        /// </summary>
        private DateTime _adultMaxDOB = DateTime.Now.AddYears(-12);
        private DateTime _adultMinDOB = DateTime.Now.AddYears(-100);
        private DateTime _childMaxDOB = DateTime.Now.AddYears(0);
        private DateTime _childMinDOB = DateTime.Now.AddYears(-12).AddDays(1);
        /// <summary>
        /// The passenger type with TypeCode ADT, looked up in PageInit. Its MinimumAge and
        /// MaximumAge replace the 12 to 100 default only where its MaximumAge is positive.
        /// </summary>
        public PaxType AdultPaxType;


        public virtual DateTime AdultMaxDob
        {
            get => _adultMaxDOB;
            set => SetObservableProperty(ref _adultMaxDOB, value);
        }

        public virtual DateTime AdultMinDob
        {
            get => _adultMinDOB;
            set => SetObservableProperty(ref _adultMinDOB, value);
        }

        public virtual DateTime ChildMaxDob
        {
            get => _childMaxDOB;
            set => SetObservableProperty(ref _childMaxDOB, value);
        }

        public virtual DateTime ChildMinDob
        {
            get => _childMinDOB;
            set => SetObservableProperty(ref _childMinDOB, value);
        }

        public GoPassenger Passenger
        {
            get => _passenger;
            set => SetObservableProperty(ref _passenger, value);
        }
        public List<GoPassenger> Passengers
        {
            get => goPassengers;
            set => SetObservableProperty(ref goPassengers, value);
        }
        /// <summary>
        /// Anchored at both ends: 2 to 25 characters, each an ASCII letter or a space. "Ann" and
        /// "Mary Jo" match, while "O'Neil", "Jean-Luc", digits and accented letters do not.
        /// </summary>
        private string _firstNameRegx = @"^[A-Za-z ]{2,25}$";
        private string _lastNameRegx = @"^[A-Za-z ]{2,25}$";
        #endregion


        #region Validations 

        /// <summary>
        /// Reads the current Passenger, so Passenger must not be null. A null or empty name returns
        /// false before the regex runs.
        /// </summary>
        public bool IsFirstNameValid
        {
            
            get
            {
                if (string.IsNullOrEmpty(Passenger.FirstName))
                {
                    return false;
                }
                    return  Regex.IsMatch(Passenger.FirstName, _firstNameRegx);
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
        /// Nationality holds a country Code written by the country picker handler. It is empty when
        /// no country is selected.
        /// </summary>
        public bool IsNationalityValid => !(string.IsNullOrEmpty(Passenger.Nationality));
        public bool IsTitleValid => !(string.IsNullOrEmpty(Passenger.Title));
        public bool IsGenderValid => !(string.IsNullOrEmpty(Passenger.Gender));
        /// <summary>
        /// Rejects only an explicit mismatch: MR or MSTR with Female, and MS, MRS or MISS with
        /// Male. Any other title, such as DR, passes with either gender, and an empty gender passes
        /// with every title. For example, MRS with Male returns false, while DR with Female returns
        /// true.
        /// </summary>
        public bool IsTitleGenderValid {
            get
            {
                if (Passenger.Title == "MR" || Passenger.Title == "MSTR")
                {
                    if (Passenger.Gender == "Female")
                    {
                        return false;
                    }
                    return true;
                }
                else if(Passenger.Title == "MS" || Passenger.Title == "MRS" || Passenger.Title == "MISS")
                {
                    if (Passenger.Gender == "Male")
                    {
                        return false;
                    }
                    return true;
                }
                else
                {
                    return true;
                }
            }
        }
        #endregion

        /// <summary>
        /// Sets the form up for the page. It stores the pickers, loads countries and titles from
        /// ResourcesManager, fills and binds the three pickers and starts a fresh Passenger. Titles
        /// must be assigned before InitializeTitlePicker, because loadTitlePickerItems reorders
        /// that list and the picker items follow its new order.
        /// </summary>
        public void PageInit(ICustomPicker countryPicker,ICustomPicker titlePicker, ICustomPicker genderPicker, StackLayout rootStack)
        {
            this.countryPicker = countryPicker;
            this.titlePicker = titlePicker;
            this.genderPicker = genderPicker;
            Countries = ResourcesManager.Instance.CountriesOrderedByName;
            // ToList gives the view model its own list, which loadTitlePickerItems then replaces
            // with a reordered one.
            Titles = ResourcesManager.Instance.Titles.ToList();

            Passenger = new GoPassenger();
            InitializeTitlePicker(titlePicker);
            InitializeCountryPicker(countryPicker);
            InitializeGenderPicker(genderPicker);
            UIHelper.ConfigurePreviousAndNextActions(rootStack, null);

            // If PassengerTypes is null or has no ADT entry, AdultPaxType is null and reading
            // MinimumAge throws. The catch reports the exception, and the default 12 to 100 adult
            // range built at construction stays in place.
            try
            {
                AdultPaxType = ResourcesManager.Instance.PassengerTypes?.FirstOrDefault(x => x.TypeCode == "ADT");
                // MinimumAge gives the latest allowed birth date and MaximumAge the earliest. For
                // example, ages 18 and 100 allow birth dates from 100 years ago to 18 years ago.
                AdultMaxDob = System.DateTime.Now.AddYears(-1 * AdultPaxType.MinimumAge);
                AdultMinDob = System.DateTime.Now.AddYears(-1 * AdultPaxType.MaximumAge);
            }
            catch (Exception exception)
            {
                GoAppCenter.Instance.SendException(exception);
            }
        }


        #region Setup

        private bool _isSwitchToggled;

        public bool IsSwitchToggled
        {
            get { return _isSwitchToggled; }
            set => SetObservableProperty(ref _isSwitchToggled, value);
        }

        /// <summary>
        /// Fills the picker with title descriptions and two-way binds its index to
        /// SelectedTitleIndex. It then attaches a handler that turns the chosen description into a
        /// title key, derives a gender, chooses the adult or child date picker with its range and,
        /// in ADD mode, sets a default birth date.
        /// </summary>
        public virtual void InitializeTitlePicker(ICustomPicker titlePicker)
        {
            titlePicker.Items.Clear();
            loadTitlePickerItems(titlePicker);
            ((Picker)titlePicker).SetBinding(Picker.SelectedIndexProperty, nameof(SelectedTitleIndex), BindingMode.Default);
            ((Picker)titlePicker).SelectedIndexChanged += (sender, e) =>
            {
                try
                {
                    Picker picker = (Picker)sender;
                    // An index of -1 arrives when SelectedTitleIndex is reset, as showForm does,
                    // and then the title is cleared.
                    if (picker.SelectedIndex >= 0)
                    {
                        string title = picker.Items[picker.SelectedIndex];
                        Passenger.Title = setMemberTitle(title);
                        // Gender index 0 is Male and 1 is Female, in the order
                        // loadGenderPickerItems adds them. Picking a title therefore overwrites
                        // any earlier gender choice, which is why editPassenger restores the saved
                        // gender afterwards.
                        if(Passenger.Title == "MR" || Passenger.Title == "MSTR")
                        {
                            SelectedGenderIndex = 0;
                        }
                        else
                        {
                            SelectedGenderIndex = 1;
                        }
                        // MISS and MSTR are treated as child titles. The child date picker
                        // replaces the adult one, and its range is refreshed to run from 12 years
                        // less a day ago up to now.
                        if (Passenger.Title == "MISS" || Passenger.Title == "MSTR")
                        {
                            ShowChildDataPicker = true;
                            ShowAdultDatePicker = false;
                            ChildMaxDob = DateTime.Now.AddYears(0);
                            ChildMinDob = DateTime.Now.AddYears(-12).AddDays(1);

                            if (Mode.Equals("ADD"))
                            {
                                // A new child defaults to today, the latest date in the child
                                // range.
                                Passenger.DateOfBirth = DateTime.Now.AddYears(0);
                            }
                        }
                        else
                        {
                            ShowAdultDatePicker = true;
                            ShowChildDataPicker = false;
                            // The ADT type's ages are used only when it exists with a positive
                            // MaximumAge. Otherwise the range falls back to 12 to 100 years.
                            if (AdultPaxType?.MaximumAge > 0)
                            {
                                AdultMaxDob = System.DateTime.Now.AddYears(-1 * AdultPaxType.MinimumAge);
                                AdultMinDob = System.DateTime.Now.AddYears(-1 * AdultPaxType.MaximumAge);
                            }
                            else
                            {
                                AdultMaxDob = System.DateTime.Now.AddYears(-12);
                                AdultMinDob = System.DateTime.Now.AddYears(-100);
                            }
                            if (Mode.Equals("ADD"))
                            {
                                // A new adult defaults to exactly 12 years ago. This equals
                                // AdultMaxDob in the fallback range, but may fall outside the
                                // range built from the ADT ages.
                                Passenger.DateOfBirth = DateTime.Now.AddYears(-12);
                            }
                        }
                    }
                    else
                    {
                        Passenger.Title = string.Empty;
                    }
                }
                catch (Exception exception)
                {
                    GoAppCenter.Instance.SendException(exception);
                }
            };
        }

        /// <summary>
        /// The item order mirrors Countries, so picker index n and Countries[n] are the same
        /// country. The change handler still looks the country up by Name.
        /// </summary>
        public virtual void InitializeCountryPicker(ICustomPicker countryPicker)
        {
            countryPicker.Items.Clear();
            foreach (var country in Countries)
                countryPicker.Items.Add(country.Name);
            ((Picker)countryPicker).SetBinding(Picker.SelectedIndexProperty, nameof(SelectedCountryIndex), BindingMode.Default);
            ((Picker)countryPicker).SelectedIndexChanged += onCountryPickerSelectedIndexChanged;
        }

        /// <summary>
        /// Two-way binds the picker index to SelectedGenderIndex. The handler copies the selected
        /// item text into Passenger.Gender, or clears it when the index is -1.
        /// </summary>
        public virtual void InitializeGenderPicker(ICustomPicker genderPicker)
        {
            genderPicker.Items.Clear();
            loadGenderPickerItems(genderPicker);
            ((Picker)genderPicker).SetBinding(Picker.SelectedIndexProperty, nameof(SelectedGenderIndex), BindingMode.Default);

            ((Picker)genderPicker).SelectedIndexChanged += (sender, e) =>
            {
                Picker picker = (Picker)sender;
                if (picker.SelectedIndex >= 0)
                {
                    string gender = picker.Items[picker.SelectedIndex];
                    Passenger.Gender =  gender;
                }
                else
                {
                    Passenger.Gender = string.Empty;
                }
            };
        }

        /// <summary>
        /// Item positions matter. The title handler selects index 0 for MR and MSTR and index 1 for
        /// every other title, while editPassenger finds a saved gender by its text.
        /// </summary>
        protected virtual void loadGenderPickerItems(ICustomPicker genderPicker)
        {
            genderPicker.Items.Add("Male");
            genderPicker.Items.Add("Female");
            genderPicker.Items.Add("Female");

        }

        /// <summary>
        /// Matches a picker description back to its TitleKey, ignoring case. With no match,
        /// FirstOrDefault returns null and reading TitleKey throws, which the title handler's catch
        /// then reports.
        /// </summary>
        protected virtual string setMemberTitle(string description)
        {
            return Titles.FirstOrDefault(title => title.Description.Equals(description, StringComparison.OrdinalIgnoreCase)).TitleKey;
        }

        /// <summary>
        /// Rebuilds Titles with MR, MRS, MS and DR first, in that order, then every other title in
        /// its existing order, and adds the descriptions to the picker in that order. Replacing
        /// Titles keeps picker indexes and Titles indexes aligned. For example, the order MISS, MR,
        /// MSTR, DR, MRS, MS becomes MR, MRS, MS, DR, MISS, MSTR.
        /// </summary>
        protected virtual void loadTitlePickerItems(ICustomPicker titlePicker)
        {
           
            List<global::MelnoRia.Services.DllCode.MobileServices.Models.Title> _goTitles = new List<Title>();
            _goTitles.Add(Titles.Where(u => u.TitleKey == "MR").FirstOrDefault());
            _goTitles.Add(Titles.Where(u => u.TitleKey == "MRS").FirstOrDefault());
            _goTitles.Add(Titles.Where(u => u.TitleKey == "MS").FirstOrDefault());
            _goTitles.Add(Titles.Where(u => u.TitleKey == "DR").FirstOrDefault());
            foreach (Title title in Titles)
            {
                if (title.TitleKey != "MR" && title.TitleKey != "MRS" && title.TitleKey != "MS" && title.TitleKey != "DR")
                {

                    _goTitles.Add(title);
                }
            }

            Titles = _goTitles;
            foreach (Title title in Titles)
            {
                titlePicker.Items.Add(title.Description);
            }
        }

        #endregion

        #region HelperMethods

        /// <summary>
        /// All five field checks must pass. When one fails, DisplayErrorMessage reports which.
        /// </summary>
        public bool ValidationViewModel()
        {
            return (IsFirstNameValid && IsLastNameValid && IsNationalityValid && IsTitleValid && IsGenderValid);
        }

        /// <summary>
        /// Checked only after the field checks pass, so a title and gender mismatch is reported
        /// only once every required field is filled and valid.
        /// </summary>
        public bool ValidateTitle()
        {
            return IsTitleGenderValid;
        }
        #endregion

        #region Action

        /// <summary>
        /// Both AddPassengerCommand and SavePassengerCommand run this method, so it posts a new
        /// passenger and an edited one in the same way. On every path that does not throw, the
        /// loading dialog is hidden: the age-error return hides it itself, and every other path
        /// reaches the final HideLoadingDialog.
        /// </summary>
        public async void AddPassenger()
        {
            UserDialogsManager.Instance.ShowLoadingDialog("Loading");
            if (ValidationViewModel())
            {
                if (ValidateTitle())
                {
                    // Age is expected to start with a number followed by a space. If that first
                    // part is not an integer, age becomes -1, the error toast is shown, and the
                    // save does not go ahead.
                    string[] ages = Passenger.Age.Split(' ');
                    // Splitting never returns an empty array, so ages[0] always exists. A null
                    // Age, however, throws at the Split call above.
                    int age = 0;
                    if (!int.TryParse(ages[0], out age))
                    {
                        age = -1;
                    }
                    if (age == -1)
                    {
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Title = "Passengers",
                            Description = "Age Error",
                            Type = ToastNotificationType.Error
                        });
                        UserDialogsManager.Instance.HideLoadingDialog();
                        return;
                    }
                    // Moves the birth date into the title's range when the stated age contradicts
                    // it. A child title with age 12 or more gets ChildMinDob, and an adult title
                    // with age under 12 gets AdultMaxDob. For example, MSTR with Age "14 Years" is
                    // stored as born 12 years less a day ago.
                    if (Passenger.Title == "MISS" || Passenger.Title == "MSTR")
                    {
                        if (age >= 12)
                        {
                            Passenger.DateOfBirth = ChildMinDob;
                        }
                    }
                    else
                    {
                        if (age < 12)
                        {
                            Passenger.DateOfBirth = AdultMaxDob;
                        }
                    }
                    var result = await _goResourceService.PostPassenger(Passenger);
                    if (result.DidSucceed)
                    {
                        // The success toast, the refetch and hiding the form happen only when
                        // ResponseObject is a MelnoRiaResponseObject with IsSuccess set. Any other
                        // successful response leaves the form open without a message.
                        if (result.ResponseObject != null)
                        {
                            if (result.ResponseObject is MelnoRiaResponseObject)
                            {
                                MelnoRiaResponseObject melnoRiaResponseObject = result.ResponseObject as MelnoRiaResponseObject;
                                if (melnoRiaResponseObject.IsSuccess)
                                {
                                    ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                                    {
                                        Title = "Passengers",
                                        Description = melnoRiaResponseObject.Message,
                                        Type = ToastNotificationType.Info
                                    });

                                    // The refetch replaces Passengers so that the new or edited
                                    // entry appears in the list. A failed refetch is shown as an
                                    // info toast, and the form still closes.
                                    var fetchPassResult = await FetchPassengersList();
                                    if (!fetchPassResult.DidSucceed)
                                    {
                                        ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                                        {
                                            Title = "Passengers",
                                            Description = (string)fetchPassResult.ResponseObject,
                                            Type = ToastNotificationType.Info
                                        });
                                    }
                                    View.hideForm();
                                }
                            }
                        }
                    }
                    else
                    {
                        // Shown when the request itself did not succeed, for example because the
                        // service call failed.
                        ToastManager.Instance.ShowToast(new Toast() { Title = "Error", Description = "An error occured while trying. Please try again after sometime" , Type = ToastNotificationType.Error });
                    }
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
                Type = ToastNotificationType.Warning
            });
        }

        /// <summary>
        /// Title, first name and last name form one else-if chain, so only the first of those that
        /// fails is reported. Gender and nationality are checked on their own and can add further
        /// toasts. For a non-empty name that fails the regex, NameValidatorBehaviour.IsThisValid
        /// decides between an invalid-name toast and a length toast.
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
                    if (!NameValidatorBehaviour.IsThisValid(Passenger.FirstName))
                    {
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Type = ToastNotificationType.Warning,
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
                            Type = ToastNotificationType.Warning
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
                            Type = ToastNotificationType.Warning,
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
                            Type = ToastNotificationType.Warning
                        });
                    }
                }
            }
            if (!IsGenderValid)
            {
                errorMessage("Gender");
            }
            if(!IsNationalityValid)
            {
                errorMessage("Nationality");
            }
        }

        /// <summary>
        /// Shows one error toast whose description names the empty field, for example "Gender
        /// cannot be empty."
        /// </summary>
        public void errorMessage(string field)
        {
            ToastManager.Instance.ShowToast(new Toast()
            {
                Title = AppResources.Error,
                Description = $"{field} cannot be empty.",
                Type = ToastNotificationType.Error
            });
        }
        #endregion

        #region Instance Variables

        private bool _showPassengerForm = true;
        /// <summary>
        /// FetchPassengersList sets this to true when the fetched list is empty and to false when
        /// it has entries.
        /// </summary>
        private bool _isPassengerAvailable = true;
        private string _myPageLabel = "Please fill the required fields to add a new passenger.";
        #endregion

        #region Public Properties

        public ICommand DeletePassengerCommand
        {
            get => _deletePassengerCommand;
            set => SetObservableProperty(ref _deletePassengerCommand, value);
        }

        public ICommand EditPassengerCommand
        {
            get => _editPassengerCommand;
            set => SetObservableProperty(ref _editPassengerCommand, value);
        }

        public bool IsPassengerAvailable
        {
            get => _isPassengerAvailable;
            set => SetObservableProperty(ref _isPassengerAvailable, value);
        }

        public string MyPageLabel
        {
            get => _myPageLabel;
            set => SetObservableProperty(ref _myPageLabel, value);
        }

        public bool ShowPassengerForm
        {
            get => _showPassengerForm;
            set => SetObservableProperty(ref _showPassengerForm, value);
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Builds the commands the page binds to, with Add and Save both routed to AddPassenger. It
        /// also gives the bindings a Passenger dated today, so the validation properties can be
        /// read before PageInit replaces it.
        /// </summary>
        public PassengerListViewModel()
            : base(false, false)
        {
            
            _goResourceService = DependencyService.Get<IGoResourceService>();
            DeletePassengerCommand = new Command<GoPassenger>(deletePassenger);
            EditPassengerCommand = new Command<GoPassenger>(editPassenger);
            AddPassengerCommand = new Command(AddPassenger);
            SavePassengerCommand = new Command(AddPassenger);
            CancelCommand = new Command(hidePassengerForm);
            ShowFormCommand = new Command(showForm);
            ShowAdultDatePicker = true;
            ShowChildDataPicker = false;
            
            if (Passenger == null)
            {
                Passenger = new GoPassenger();
                Passenger.DateOfBirth = DateTime.Now;
            }
        }

        /// <summary>
        /// Resets to a blank ADD form. Clearing the three indexes lets the handlers clear title,
        /// gender and nationality on the new Passenger. Nationality then defaults to IN, and the
        /// country index is set to that country's position in the picker, so the form shows it and
        /// the handler writes back the matching Code.
        /// </summary>
        private void showForm()
        {
            Mode = "ADD";
            Passenger = new GoPassenger();
            Passenger.DateOfBirth = DateTime.Now;
            SelectedCountryIndex = -1;
            SelectedGenderIndex = -1;
            SelectedTitleIndex = -1;
            Passenger.Nationality = "IN";
            // The stored Code is upper-cased before comparing, so a lower-case code in the country
            // list still matches "IN". If no country has that code, the index stays -1.
            var selectedCountryName = Countries.FirstOrDefault(u => u.Code.ToUpper() == Passenger.Nationality)?.Name;
            if (!string.IsNullOrEmpty(selectedCountryName))
            {
                SelectedCountryIndex = countryPicker.Items.IndexOf(selectedCountryName);
            }
            View.displayAddForm();
        }

        private void hidePassengerForm()
        {
            View.hideForm();
        }

        #endregion

        /// <summary>
        /// Asks the page to confirm first. If the user declines, nothing happens, not even the
        /// loading dialog. The delete uses PersonKey and PassengerId from the tapped list item, not
        /// from the form's Passenger.
        /// </summary>
        public async void deletePassenger(GoPassenger passenger)
        {
            var confimration = await View.ConfirmDelete();
            if (confimration)
            {
                UserDialogsManager.Instance.ShowLoadingDialog("Loading");
                var result = await _goResourceService.DeletePassenger(passenger.PersonKey, passenger.PassengerId);
                if (result.DidSucceed)
                {
                    if (result.ResponseObject != null)
                    {
                        // A MelnoRiaResponseObject with IsSuccess false gets no toast. Only a null
                        // ResponseObject or a failed request gets the failure toast.
                        if (((MelnoRiaResponseObject)result.ResponseObject).IsSuccess)
                        {                            
                            // Refetching replaces Passengers so the deleted entry disappears from
                            // the list. The success toast is still shown even if this refetch
                            // fails.
                            var fetchPassResult = await FetchPassengersList();
                            if (!fetchPassResult.DidSucceed)
                            {
                                ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                                {
                                    Title = "Passengers",
                                    Description = (string)fetchPassResult.ResponseObject,
                                    Type = ToastNotificationType.Info
                                });
                            }

                            ToastManager.Instance.ShowToast(new global::MelnoRia.Services.DllCode.MobileServices.Models.Toast()
                            {
                                Title = "Passenger",
                                Description = "Passenger is deleted successfully",
                                Type = ToastNotificationType.Info
                            });
                        }
                    }
                    else
                    {
                        ToastManager.Instance.ShowToast(new Toast()
                        {
                            Title = "Passenger",
                            Description = "Unable to delete passenger. Try again after some time",
                            Type = ToastNotificationType.Error
                        });
                    }
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Title = "Passenger",
                        Description = "Unable to delete passenger. Try again after some time",
                        Type = ToastNotificationType.Error
                    });
                }
                UserDialogsManager.Instance.HideLoadingDialog();
            }
        }

        /// <summary>
        /// Starts from a failure result, so any failed GetPassengerList returns that message. On
        /// success, it rebuilds Passengers from GoResourceManager.GoInstance.GoPassengers rather
        /// than from the returned Result, and sets each entry's flag image from its nationality
        /// code.
        /// </summary>
        public virtual async Task<Result> FetchPassengersList()
        {
            Result result = new Result()
            {
                DidSucceed = false,
                ResponseObject = "Failed to fetch the Passengers"
            };
            UserDialogsManager.Instance.ShowLoadingDialog("Loading");
            var getPassengerResult = await GetPassengerList();
            if (getPassengerResult.DidSucceed)
            {
                List<GoPassenger> temp_passengers = new List<GoPassenger>();
                
                // A null manager, a null list or a count of zero all take the empty branch.
                if (GoResourceManager.GoInstance?.GoPassengers?.Count > 0)
                {
                    IsPassengerAvailable = false;
                    
                    foreach (GoPassenger _goPassenger in GoResourceManager.GoInstance.GoPassengers)
                    {
                        // The comparison is exact and case-sensitive: only "IN" gets india.png,
                        // and every other code, or null, gets other_country.png.
                        if (String.Equals(_goPassenger.Nationality, "IN"))
                        {
                            _goPassenger.NationalFlag = "india.png";
                        }
                        else
                        {
                            _goPassenger.NationalFlag = "other_country.png";
                        }
                        temp_passengers.Add(_goPassenger);
                    }
                    Passengers.Clear();
                    Passengers = temp_passengers;
                }
                else
                {
                    // With no saved passengers, the page shows only the add form. It is prefilled
                    // as in showForm with nationality IN, and the country index is set only if a
                    // country with that code exists.
                    Passengers = temp_passengers;
                    IsPassengerAvailable = true;
                    Mode = "ADD";
                    Passenger = new GoPassenger();
                    Passenger.DateOfBirth = DateTime.Now;
                    Countries = ResourcesManager.Instance.CountriesOrderedByName;
                    Passenger.Nationality = "IN";
                    var selectedCountryName = Countries.FirstOrDefault(u => u.Code.ToUpper() == Passenger.Nationality)?.Name;
                    if (!string.IsNullOrEmpty(selectedCountryName))
                    {
                        SelectedCountryIndex = countryPicker.Items.IndexOf(selectedCountryName);
                    }
                    SelectedTitleIndex = -1;
                    SelectedGenderIndex = -1;
                    View.ShowOnlyAddForm();

                }
                result = new Result()
                {
                    DidSucceed = true,
                    ResponseObject = "Passengers fetched successfully"
                };
            }
            UserDialogsManager.Instance.HideLoadingDialog();
            return result;
        }


        /// <summary>
        /// Edits a copy, so changes in the form do not touch the list item until AddPassenger posts
        /// it and the list is refetched. Order matters: Passenger is replaced and the form shown
        /// before the indexes are set, because setting SelectedTitleIndex fires the title handler,
        /// which writes into the new Passenger and forces a gender.
        /// </summary>
        public void editPassenger(GoPassenger passenger)
        {
            try
            {
                GoPassenger _passenger = new GoPassenger();
                copyGoPassenger(passenger, _passenger);
                // Rebuilds both date ranges just as the title handler does, so the date pickers
                // start with current limits whichever title the copied passenger has.
                if (AdultPaxType?.MaximumAge > 0)
                {
                    AdultMaxDob = System.DateTime.Now.AddYears(-1 * AdultPaxType.MinimumAge);
                    AdultMinDob = System.DateTime.Now.AddYears(-1 * AdultPaxType.MaximumAge);
                }
                else
                {
                    AdultMaxDob = System.DateTime.Now.AddYears(-12);
                    AdultMinDob = System.DateTime.Now.AddYears(-100);
                }
                ChildMaxDob = DateTime.Now.AddYears(0);
                ChildMinDob = DateTime.Now.AddYears(-12).AddDays(1);
                Title = "Manage Passenger";
                MyPageLabel = "Manage your passenger details";
                Mode = "EDIT";
                Passenger = _passenger;                
                View.displayEditForm();

                titlePickerCount = 0;
                // Captured before the title index is set, because the title handler then
                // overwrites Passenger.Gender through SelectedGenderIndex.
                var savedGender = Passenger.Gender;

                if (!string.IsNullOrEmpty(Passenger.Title))
                {
                    // Maps the stored key to its description, ignoring case, then finds that
                    // description's picker position. With no match, IndexOf(null) gives -1, and
                    // the handler then treats the form as having no title.
                    var selectedTitleName = Titles.FirstOrDefault(title => title.TitleKey.ToUpper() == Passenger.Title.ToUpper())?.Description;
                    SelectedTitleIndex = titlePicker.Items.IndexOf(selectedTitleName);
                }
                if (!string.IsNullOrEmpty(Passenger.Nationality))
                {
                    var selectedCountryName = Countries.FirstOrDefault(u => u.Code.ToUpper() == Passenger.Nationality.ToUpper())?.Name;
                    if (!string.IsNullOrEmpty(selectedCountryName))
                    {
                        SelectedCountryIndex = countryPicker.Items.IndexOf(selectedCountryName);
                    }
                }
                else
                {
                    // A passenger stored without a nationality is given IN, and the picker shows
                    // that country if it exists.
                    Passenger.Nationality = "IN";
                    var selectedCountryName = Countries.FirstOrDefault(u => u.Code.ToUpper() == "IN")?.Name;
                    if (!string.IsNullOrEmpty(selectedCountryName))
                    {
                        SelectedCountryIndex = countryPicker.Items.IndexOf(selectedCountryName);
                    }
                }
                if (!string.IsNullOrEmpty(savedGender))
                {
                    // Setting the index makes the gender handler write the same text back.
                    // Assigning savedGender again also covers a gender that is not among the
                    // picker items, where the index becomes -1 and the handler would have cleared
                    // it.
                    SelectedGenderIndex = genderPicker.Items.IndexOf(savedGender);
                    Passenger.Gender = savedGender;
                }
            }
            catch (Exception exception)
            {
                GoAppCenter.Instance.SendException(exception);
            }
        }

        

        /// <summary>
        /// Copies field by field onto destPassenger. Any field not listed here keeps
        /// destPassenger's own value.
        /// </summary>
        private void copyGoPassenger(GoPassenger srcPassenger, GoPassenger destPassenger)
        {
            destPassenger.DateOfBirth = srcPassenger.DateOfBirth;
            destPassenger.FirstName = srcPassenger.FirstName;
            destPassenger.Gender = srcPassenger.Gender;
            destPassenger.LastName = srcPassenger.LastName;
            destPassenger.MiddleName = srcPassenger.MiddleName;
            destPassenger.Nationality = srcPassenger.Nationality;
            destPassenger.PassengerId = srcPassenger.PassengerId;
            destPassenger.PersonId = srcPassenger.PersonId;
            destPassenger.PersonKey = srcPassenger.PersonKey;
            destPassenger.Title = srcPassenger.Title;
        }

        /// <summary>
        /// Because the method is async void, the caller regains control at the first await and
        /// cannot wait for the list fetch to finish.
        /// </summary>
        public async void Init()
        {
            base.Init();
            await FetchPassengersList();
        }

        /// <summary>
        /// Uses the same flag rule as FetchPassengersList. It returns a new list but sets
        /// NationalFlag on the shared GoPassenger objects themselves.
        /// </summary>
        private List<GoPassenger> GetPassengers() {
			List<GoPassenger> temp_passengers = new List<GoPassenger>();

			foreach (GoPassenger _goPassenger in GoResourceManager.GoInstance.GoPassengers)
            {
                if (String.Equals(_goPassenger.Nationality,"IN"))
                {
                    _goPassenger.NationalFlag = "india.png";
                }
                else
                {
                    _goPassenger.NationalFlag = "other_country.png";
                }
                temp_passengers.Add(_goPassenger);
            }
            return temp_passengers;
        }

        /// <summary>
        /// A successful Result passes through unchanged. Any failure becomes a Result with
        /// DidSucceed false and a null ResponseObject, so the service's own failure response is not
        /// passed on.
        /// </summary>
        public virtual async Task<Result> GetPassengerList()
        {
            Result passengerList = await _goResourceService.GetPassengerList();
            if (passengerList.DidSucceed)
            {
                return passengerList;
            }
            else
            {
                return new Result()
                {
                    DidSucceed = false,
                    ResponseObject = null
                };
            }
        }

        #region Private Methods

        /// <summary>
        /// Maps the displayed name back to a country Code by exact Name match. If Countries is null
        /// or no name matches, Nationality becomes null rather than empty. An index of -1, or a
        /// sender that is not a Picker, makes the comparison false and clears Nationality to an
        /// empty string.
        /// </summary>
        private void onCountryPickerSelectedIndexChanged(object sender, System.EventArgs e)
        {
            Picker picker = sender as Picker;
            if (picker?.SelectedIndex > -1)
            {
                string countryName = picker.Items[picker.SelectedIndex];
                Passenger.Nationality = Countries?.FirstOrDefault(c => c.Name == countryName)?.Code;
            }
            else
            {
                Passenger.Nationality = string.Empty;
            }
        }

        #endregion
    }
}
