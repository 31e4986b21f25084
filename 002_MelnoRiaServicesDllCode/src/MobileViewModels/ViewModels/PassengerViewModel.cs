/*
 * Holds one passenger's form state for a booking and builds the Xamarin.Forms layout that edits
 * it. Setting PaxType recomputes the passenger label, the allowed birth-date window (from
 * BookingManager's booking dates) and the title list. Setting a title or a name recomputes the
 * display names, and a title also writes its gender into Info. BuildPassengerDetailsComponent
 * creates controls bound by property name, so this view model has to be the BindingContext of the
 * returned layout for them to update. The completeness checks combine the validator results bound
 * from that layout with title, birth-date and gender rules.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Behaviours;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    /// <summary>
    /// Setters go through BaseViewModel.SetObservableProperty, and several also pass a method that
    /// recomputes dependent values such as FullNameWithTitle and PaxTypeAndNumber, which are stored
    /// fields rather than computed on read.
    /// </summary>
    public class PassengerViewModel : BaseViewModel, IPassengerViewModel
    {
        #region Fields
        /// <summary>
        /// Null until a birth date is picked; IsDOBComplete depends only on this having a value.
        /// </summary>
        private DateTime? _dob;
        private string _firstName;
        private string _fullName;
        private string _fullNameWithTitle;
        private IPassengerInfoViewModel _info;
        private string _lastName;
        /// <summary>
        /// Earliest allowed birth date despite the name; ConfigureDOBLimits fills it and the date
        /// picker binds it as its MinimumDate.
        /// </summary>
        private DateTime _maxdob;
        /// <summary>
        /// Latest allowed birth date despite the name, bound as the date picker's MaximumDate.
        /// </summary>
        private DateTime _mindob;
        private Name _name;
        private string _passengerKey;
        private string _passengerTitle;
        private IPaxTypeViewModel _paxType;
        private string _paxTypeAndNumber;
        /// <summary>
        /// Position in the title picker, where -1 means nothing is selected.
        /// </summary>
        private int _selectedTitleIndex;
        /// <summary>
        /// Mapped from the resource titles in the constructor and later narrowed by filterTitles.
        /// </summary>
        private List<ITitleViewModel> _titles;
        private int _typeIndex;

        private bool isComplete;
        private bool isFirstNameComplete;
        private bool isLastNameComplete;

        /// <summary>
        /// Resolved once per instance when the object is created; used to map resource Title
        /// objects to ITitleViewModel.
        /// </summary>
        private IClassMapping dataMapper = DependencyService.Get<IClassMapping>();
        #endregion

        #region Properties
        /// <summary>
        /// A new type recomputes the label text, the birth-date window and the title list, in that
        /// order.
        /// </summary>
        public virtual IPaxTypeViewModel PaxType
        {
            get { return _paxType; }
            set
            {
                SetObservableProperty(ref _paxType, value, nameof(PaxType), () =>
                {
                    setPaxTypeAndNumber();
                    ConfigureDOBLimits();
                    filterTitles();
                });
            }
        }

        /// <summary>
        /// Empty text here; subclasses may override it.
        /// </summary>
        public virtual string GetErrorMessage => "";

        public virtual List<ITitleViewModel> Titles
        {
            get { return _titles; }
            set { SetObservableProperty(ref _titles, value, nameof(Titles)); }
        }

        /// <summary>
        /// A fresh INameViewModel is built on every read, so changing the returned object does not
        /// change this view model's fields.
        /// </summary>
        public virtual INameViewModel Name
        {
            get
            {
                var name = DependencyService.Get<INameViewModel>(DependencyFetchTarget.NewInstance);
                name.Title = PassengerTitle;
                name.First = FirstName;
                name.Last = LastName;

                return name;
            }
        }

        /// <summary>
        /// Also a new instance on every read. PaxType must be set, because its TypeCode is read
        /// without a null check.
        /// </summary>
        public virtual ITypeInfoViewModel TypeInfo
        {
            get
            {
                var info = DependencyService.Get<ITypeInfoViewModel>(DependencyFetchTarget.NewInstance);
                info.DateOfBirth = DOB;
                info.PaxType = PaxType.TypeCode;

                return info;
            }
        }

        public virtual IPassengerInfoViewModel Info
        {
            get { return _info; }
            set { SetObservableProperty(ref _info, value, nameof(Info)); }
        }

        /// <summary>
        /// A title change first refreshes FullNameWithTitle, then copies the matching title's
        /// gender into Info.
        /// </summary>
        public virtual string PassengerTitle
        {
            get { return _passengerTitle; }
            set
            {
                SetObservableProperty(ref _passengerTitle, value, nameof(PassengerTitle), () =>
                {
                    setFullNameWithTitle();
                    setGenderFromTitle();
                });
            }
        }

        public virtual int SelectedTitleIndex
        {
            get { return _selectedTitleIndex; }
            set { SetObservableProperty(ref _selectedTitleIndex, value, nameof(SelectedTitleIndex)); }
        }

        public virtual string FirstName
        {
            get { return _firstName; }
            // Both name setters recompute FullName and FullNameWithTitle together.
            set { SetObservableProperty(ref _firstName, value, null, setFullNameWithTitle); }
        }

        public virtual string LastName
        {
            get { return _lastName; }
            set { SetObservableProperty(ref _lastName, value, null, setFullNameWithTitle); }
        }

        public virtual string FullName
        {
            get { return _fullName; }
            set { SetObservableProperty(ref _fullName, value, nameof(FullName)); }
        }

        public virtual string FullNameWithTitle
        {
            get { return _fullNameWithTitle; }
            set { SetObservableProperty(ref _fullNameWithTitle, value, nameof(FullNameWithTitle)); }
        }

        public virtual string PassengerKey
        {
            get { return _passengerKey; }
            set { SetObservableProperty(ref _passengerKey, value, nameof(PassengerKey)); }
        }

        /// <summary>
        /// Zero-based position of this passenger among passengers of the same type; here it only
        /// feeds PaxTypeAndNumber.
        /// </summary>
        public virtual int TypeIndex
        {
            get { return _typeIndex; }
            set { SetObservableProperty(ref _typeIndex, value, null, setPaxTypeAndNumber); }
        }

        public virtual string PaxTypeAndNumber
        {
            get { return _paxTypeAndNumber; }
            set { SetObservableProperty(ref _paxTypeAndNumber, value, nameof(PaxTypeAndNumber)); }
        }

        public virtual DateTime? DOB
        {
            get { return _dob; }
            set { SetObservableProperty(ref _dob, value, nameof(DOB)); }
        }

        public virtual DateTime MaxDOB
        {
            get { return _maxdob; }
            set { SetObservableProperty(ref _maxdob, value, nameof(MaxDOB)); }
        }

        public virtual DateTime MinDOB
        {
            get { return _mindob; }
            set { SetObservableProperty(ref _mindob, value, nameof(MinDOB)); }
        }

        #region Checks
        /// <summary>
        /// Infants may leave the title empty, and every other type needs one. PaxType is
        /// dereferenced directly, so it must be set.
        /// </summary>
        public virtual bool IsTitleComplete => PaxType.TypeCode == PaxTypes_INFANT || !string.IsNullOrEmpty(PassengerTitle);
        /// <summary>
        /// Bound to NameValidatorBehaviour.IsValidProperty in BuildPassengerDetailsComponent;
        /// nothing else in this class assigns it.
        /// </summary>
        public virtual bool IsFirstNameComplete
        {
            get { return isFirstNameComplete; }
            set { SetObservableProperty(ref isFirstNameComplete, value, nameof(IsFirstNameComplete)); }
        }
        public virtual bool IsLastNameComplete
        {
            get { return isLastNameComplete; }
            set { SetObservableProperty(ref isLastNameComplete, value, nameof(IsLastNameComplete)); }
        }
        public virtual bool IsDOBComplete => DOB.HasValue;
        public virtual bool IsGenderValid
        {
            get
            {
                // Passes when an infant has no title, when the title is listed in the
                // GenderNeutralTitles string array of the application resources, or when the
                // matching Titles entry has the same gender as Info. The operands short-circuit
                // left to right, so the Titles lookup runs only when both earlier tests fail.
                return (PaxType?.TypeCode == PaxTypes_INFANT && string.IsNullOrEmpty(PassengerTitle))
                    || (Application.Current.Resources["GenderNeutralTitles"] as string[]).Contains(PassengerTitle) 
                    || Titles.Find(o => o.TitleKey == PassengerTitle).Gender == Info.Gender;
            }
        }
        public virtual bool IsComplete
        {
            // Evaluated on each read from the five checks, stopping at the first one that fails.
            get { return IsTitleComplete && IsFirstNameComplete && IsLastNameComplete && IsDOBComplete && IsGenderValid; }
            private set { SetObservableProperty(ref isComplete, value, nameof(IsComplete)); }
        }
        #endregion
        #region Literals
        /// <summary>
        /// Type code for infants, compared against PaxType.TypeCode by the checks.
        /// </summary>
        public virtual string PaxTypes_INFANT => "INF";
        public virtual string PaxType_TypeCode => PaxType?.TypeCode;
        #endregion

        #endregion

        #region Ctor
        public PassengerViewModel() : base(false, false)
        {
            // Starts at -1 so the bound picker shows no choice until the user picks one.
            SelectedTitleIndex = -1;
            // With _paxType still unset, the base ConfigureDOBLimits sets no limits here, but it
            // still reads the booking dates first, so BookingManager.Instance.Booking must exist.
            ConfigureDOBLimits();

            Titles = new List<ITitleViewModel>();

            // Each resource title is mapped through dataMapper into its own ITitleViewModel, in
            // resource order.
            foreach (var title in ResourcesManager.Instance.Titles)
            {
                DependencyService.Get<ITitleViewModel>(DependencyFetchTarget.NewInstance);
                Titles.Add(dataMapper.Map<ITitleViewModel>(title));
            }
        }
        #endregion

        #region Settings
        /// <summary>
        /// Sets the birth-date window relative to the booking's travel dates. On a round trip the
        /// return date drives the oldest bound, so the passenger must still fit the type's age
        /// range on the return date. Nothing is set while PaxType is null.
        /// </summary>
        protected virtual void ConfigureDOBLimits()
        {
            DateTime departureDate = BookingManager.Instance.Booking.DepartureDate;
            DateTime returnDate = BookingManager.Instance.Booking.ReturnDate;

            if (PaxType != null)
            {
                if(PaxType.TypeCode == "INF")
                {
                    MinDOB = BookingManager.Instance.ServerInfo.ServerTimeUtc;//Date of Infant should not less than current date.
                    // For infants, MaxDOB lies exactly MaximumAge years before the flight date.
                    // With MaximumAge 2, a child born two years and one day before that date falls
                    // outside the range.
                    MaxDOB = BookingManager.Instance.Booking.IsRoundTrip ? returnDate.AddYears(-PaxType.MaximumAge) : departureDate.AddYears(-PaxType.MaximumAge);
                }
                else
                {
                    // Youngest allowed birth date. With MinimumAge 2, the passenger must be born
                    // at least two years before departure.
                    MinDOB = departureDate.AddYears(-PaxType.MinimumAge);
                    // The oldest allowed birth date is one day after the date MaximumAge + 1 years
                    // back. With MaximumAge 11 on a one-way trip, someone born exactly 12 years
                    // before departure turns 12 that day and is excluded, while someone born a day
                    // later is still 11 and allowed.
                    MaxDOB = BookingManager.Instance.Booking.IsRoundTrip ? returnDate.AddYears(-(PaxType.MaximumAge + 1)).AddDays(1) : departureDate.AddYears(-(PaxType.MaximumAge + 1)).AddDays(1);
                }
            }
        }
        #endregion

        #region Setters
        private void setFullName()
        {
            // Interpolation turns null names into empty text, so a missing first name leaves a
            // leading space.
            FullName = $"{FirstName} {LastName}";
        }

        private void setFullNameWithTitle()
        {
            setFullName();

            // The key passes through the GetTitle hook, which returns it unchanged here. For title
            // key MR and names Ann and Lee the result is "MR Ann Lee".
            FullNameWithTitle = GetTitle(PassengerTitle) + " " + FullName;
        }

        /// <summary>
        /// Falls back to Male when PassengerTitle matches no TitleKey in Titles. Info is created on
        /// first use, so the gender always has a target.
        /// </summary>
        private void setGenderFromTitle()
        {
            var selTitle = Titles.Find(o => o.TitleKey == PassengerTitle);
            Gender gender = selTitle != null ? (Gender)selTitle.Gender : Gender.Male;

            if (Info == null)
            {
                var info = DependencyService.Get<IPassengerInfoViewModel>(DependencyFetchTarget.NewInstance);
                info.Gender = gender;
                Info = info;
            }
            else
            {
                Info.Gender = gender;
            }
        }

        /// <summary>
        /// Filters the current Titles list, not the full resource list, so each call can only
        /// narrow it. Adults keep the Male and Female weight categories, children keep Child, and
        /// infants or other codes leave the list unchanged.
        /// </summary>
        private void filterTitles()
        {
            if (PaxType != null && Titles != null && Titles.Count > 0)
            {
                if (PaxType.TypeCode == "ADT")
                    Titles = Titles.Where(x => x.WeightCategory == WeightCategory.Male || x.WeightCategory == WeightCategory.Female).ToList();
                else if (PaxType.TypeCode == "CHD")
                    Titles = Titles.Where(x => x.WeightCategory == WeightCategory.Child).ToList();
            }
        }

        /// <summary>
        /// With TypeIndex 0 and a type named Adult this gives "Adult 1: ". When PaxType is null the
        /// previous text is kept.
        /// </summary>
        private void setPaxTypeAndNumber()
        {
            if (PaxType != null)
            {
                PaxTypeAndNumber = PaxType.Name + " " + (TypeIndex + 1) + ": ";
            }
        }
        #endregion

        #region Common
        /// <summary>
        /// Returns a white vertical stack: a header showing PaxTypeAndNumber and FullNameWithTitle,
        /// then the title picker, the first and last name entries and the birth-date picker, with
        /// separators between them. The controls are also assigned to the view's fields. Label and
        /// entry bindings name properties only, so they resolve once this view model is the
        /// BindingContext of the stack or a parent.
        /// </summary>
        public virtual StackLayout BuildPassengerDetailsComponent(IPassengerDetailsComponent view)
        {
            //Step # 1: Create Pax No. And Fullname Label
            //1. Pax No Label
            var paxNumberLbl = new Label
            {
                FontAttributes = FontAttributes.Bold,
                FontSize = 18,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = -1,
                MinimumWidthRequest = 80
            };
            paxNumberLbl.SetBinding(Label.TextProperty, nameof(PaxTypeAndNumber));

            //2. Name With Title Label
            var nameWithTitleLbl = new Label
            {
                FontSize = 18,
                VerticalOptions = LayoutOptions.Center,
                LineBreakMode = LineBreakMode.TailTruncation
            };
            nameWithTitleLbl.SetBinding(Label.TextProperty, nameof(FullNameWithTitle));

            //3. Place labels into container
            var nameContainerStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children = { paxNumberLbl, nameWithTitleLbl },
                Padding = new Thickness(10, 0, 0, 0),
                Spacing = 0.5,
                HeightRequest = 40
            };
            //Step # 2: Create control to add Title and First and Last Name
            //1. Title Picker
            view.titlePicker = new CustomPicker
            {
                HeightRequest = 40,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                Title = AppResources.TitleText
            };

            // Picker items come from the ResourcesManager titles, not from the filtered Titles
            // list. Adults see every non-Child title, children and infants see Child titles, and
            // with no PaxType the picker stays empty.
            if (PaxType?.TypeCode == "ADT")
            {
                var maleFemaleTitles = ResourcesManager.Instance.Titles.Where(x => x.WeightCategory != WeightCategory.Child).ToList();

                foreach (var title in maleFemaleTitles)
                    view.titlePicker.Items.Add(AddTitleToPicker(title));
            }
            if (PaxType?.TypeCode == "CHD" || PaxType?.TypeCode == "INF")
            {
                var childTitles = ResourcesManager.Instance.Titles.Where(x => x.WeightCategory == WeightCategory.Child).ToList();

                foreach (var title in childTitles)
                    view.titlePicker.Items.Add(AddTitleToPicker(title));
            }
            
            ((BindableObject)view.titlePicker).SetBinding(Picker.SelectedIndexProperty, nameof(SelectedTitleIndex));
            // Index -1 (no selection) is ignored. Otherwise GetSelectedTitle turns the item text
            // back into a title key and assigns it to PassengerTitle, which updates the names and
            // the gender.
            view.titlePicker.SelectedIndexChanged += (sender, e) =>
            {
                var picker = (Picker)sender;

                if (picker.SelectedIndex >= 0)
                {
                    var selectedItem = picker.Items[picker.SelectedIndex];
                    PassengerTitle = GetSelectedTitle(selectedItem);
                }
            };

            //2. First Name Entry
            view.firstNameEntry = new CustomEntry
            {
                Placeholder = AppResources.FirstNameText
            };
            ((BindableObject)view.firstNameEntry).SetBinding(Entry.TextProperty, nameof(FirstName));

            view.firstNameEntry.HeightRequest = 40;
            view.firstNameEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
            view.firstNameEntry.StyleId = nameof(FirstName);

            var firstNameBehaviour = new NameValidatorBehaviour();
            // Behaviours do not inherit the BindingContext of the entry they are attached to, so
            // it is set explicitly for the IsFirstNameComplete binding to resolve.
            firstNameBehaviour.BindingContext = this;
            firstNameBehaviour.SetBinding(NameValidatorBehaviour.IsValidProperty, nameof(IsFirstNameComplete));
            view.firstNameEntry.Behaviors.Add(firstNameBehaviour);

            //3. Last Name Entry
            view.lastNameEntry = new CustomEntry();
            view.lastNameEntry.HeightRequest = 40;
            view.lastNameEntry.Placeholder = AppResources.LastNameText;
            ((BindableObject)view.lastNameEntry).SetBinding(Entry.TextProperty, nameof(LastName));
            view.lastNameEntry.HorizontalOptions = LayoutOptions.FillAndExpand;
            view.lastNameEntry.StyleId = nameof(LastName);

            // Same explicit BindingContext as for the first name, here feeding IsLastNameComplete.
            var lastNameBehaviour = new NameValidatorBehaviour();
            lastNameBehaviour.BindingContext = this;
            lastNameBehaviour.SetBinding(NameValidatorBehaviour.IsValidProperty, nameof(IsLastNameComplete));
            view.lastNameEntry.Behaviors.Add(lastNameBehaviour);
            
            //4. DOB DatePicker
            view.dobPicker = new CustomDatePicker();
            view.dobPicker.HeightRequest = 40;
            view.dobPicker.Format = "dd MMM yyyy";
            view.dobPicker.PlaceHolder = AppResources.DOBText;
            // MinimumDate is bound to MaxDOB and MaximumDate to MinDOB because those names are
            // inverted: MaxDOB holds the earliest allowed birth date and MinDOB the latest.
            view.dobPicker.HorizontalOptions = LayoutOptions.FillAndExpand; 
            ((BindableObject)view.dobPicker).SetBinding(DatePicker.MinimumDateProperty, nameof(MaxDOB));
            ((BindableObject)view.dobPicker).SetBinding(DatePicker.MaximumDateProperty, nameof(MinDOB));
            ((BindableObject)view.dobPicker).SetBinding(NullableDatePicker.NullableDateProperty, nameof(DOB), BindingMode.TwoWay);
            view.dobPicker.TextColor = Color.Black;

            var titleContainerStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical
            };

            // The order of these additions is the top-to-bottom order on screen.
            titleContainerStack.Children.Add(nameContainerStack);
            titleContainerStack.Children.Add(UIHelper.CreateSeperator());
            titleContainerStack.Children.Add(view.titlePicker as Picker);
            titleContainerStack.Children.Add(UIHelper.CreateSeperator());
            titleContainerStack.Children.Add(view.firstNameEntry as Entry);
            titleContainerStack.Children.Add(UIHelper.CreateSeperator());
            titleContainerStack.Children.Add(view.lastNameEntry as Entry);
            titleContainerStack.Children.Add(UIHelper.CreateSeperator());
            titleContainerStack.Children.Add(view.dobPicker as DatePicker);
            titleContainerStack.BackgroundColor = Color.White;

            return titleContainerStack;
        }

        /// <summary>
        /// This hook and GetSelectedTitle must stay inverse, with the picker text mapping back to
        /// the same TitleKey. setGenderFromTitle and IsGenderValid look up PassengerTitle by
        /// TitleKey.
        /// </summary>
        protected virtual string AddTitleToPicker(Title title)
        {
            return title.TitleKey;
        }

        protected virtual string GetSelectedTitle(string selectedTitle)
        {
            return selectedTitle;
        }

        /// <summary>
        /// Returns the key unchanged. It only feeds FullNameWithTitle, so an override changes
        /// display text without changing PassengerTitle.
        /// </summary>
        protected virtual string GetTitle(string passengerTitle)
        {
            return passengerTitle;
        }
        #endregion
    }
}
