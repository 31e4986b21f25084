/*
 * Tracks one passenger's cancel-protect choices for a journey: the type and count chosen in the
 * picker, items selected now, items booked earlier, purchased items, and earlier items the
 * passenger removed. Changes to the selected, previously added and purchased collections all go to
 * updateAddedCancelProtectSection. It merges them into one section per SsrCode, adjusts the parent
 * journey's shared availability counter, and recomputes the picker maximum, total price and
 * section visibility. The user changes the collections through addSelectedCancelProtect, bound to
 * AddSelectedCancelProtectCommand, and through RemoveCancelProtect, attached to each section. Both
 * read ParentJourney without a null check, so it must be set before either runs.
 */
using System.Xml.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Quabevik.MelnoRia.ViewModels.ViewModels;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Plugin.Vibrate;


namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class PassengerCancelProtectViewModel : BindableBase
    {
        #region Private Members

        private bool _purchasedCancelProtects;
        private List<CancelProtectSelectionViewModel> _avaiableCancelProtect;
        private ObservableCollection<CancelProtectSelectionViewModel> _selectedCancelProtect;
        private ObservableCollection<CancelProtectSelectionViewModel> _purchasedCancelProtect;
        private readonly IClassMapping _dataMapper;
        private bool _showAddedSection;
        private PriceComponentViewModel _totalPrice;
        private ObservableCollection<CancelProtectSelectionViewModel> _addedCancelProtect;
        private ObservableCollection<CancelProtectSelectionViewModel> _previouslyAddedCancelProtect;
        private List<CancelProtectSelectionViewModel> _removedCancelProtect;
        private bool _hasAvailableCancelProtect;

        #endregion

        #region Public Properties

        public string ArrivalStation => ParentJourney?.ArrivalStation;
        public string DepartureStation => ParentJourney?.DepartureStation;
        /// <summary>
        /// Converts the title key to display text through ResourcesManager, while PassengerName
        /// below uses the raw title; both return an empty string when Name is null.
        /// </summary>
        public string FullNameWithTitle => Name == null ?
            string.Empty : ResourcesManager.Instance.GetTitleDescriptionFromTitleKey(Name.Title) + " " + Name.First + " " + Name.Last;
        public string PassengerName => Name == null ?
            string.Empty : Name.Title + " " + Name.First + " " + Name.Last;
        public NameViewModel Name { get; set; }
        public Color AddIconTextColor
        {
            get
            {
                // Shows the secondary colour when the passenger already has earlier or purchased
                // items, or when the first selected item already holds the current picker count,
                // so adding again would change nothing. The getter is not re-evaluated on its own;
                // callers raise "AddIconTextColor" after each change.
                if (PreviouslyAddedCancelProtect.FirstOrDefault() != null || PurchasedCancelProtect.FirstOrDefault() != null || SelectedCancelProtect?.FirstOrDefault()?.SelectedCount == SelectedCancelProtectCount)
                {
                    return (Color)Application.Current.Resources["BrandSecondary"];
                }

                return (Color)Application.Current.Resources["BrandPrimary"];
            }
        }
        private int _selectedCancelProtectCount;

        /// <summary>
        /// Picker count: reset to 1 when the type changes or a section empties, and lowered to
        /// SelectedCancelProtectMaximum whenever the maximum is recomputed.
        /// </summary>
        public int SelectedCancelProtectCount
        {
            get { return _selectedCancelProtectCount; }
            set { SetProperty(ref _selectedCancelProtectCount, value); }
        }
        ///The cancel_Protects the passenger has purchased or just added
        public ObservableCollection<CancelProtectSelectionViewModel> AddedCancelProtectSections
        {
            get { return _addedCancelProtect; }
            set { SetProperty(ref _addedCancelProtect, value); }
        }

        /// <summary>
        ///  The list of cancel_Protects.
        /// </summary>
        public List<CancelProtectSelectionViewModel> AvailableCancelProtect
        {
            get { return _avaiableCancelProtect; }
            set
            {
                // Assigning a list selects its first entry, which resets the count and maximum
                // through the SelectedCancelProtectType setter; an empty list selects null and a
                // null list keeps the previous type.
                SetProperty(ref _avaiableCancelProtect, value,
                    () =>
                    {
                        if (value != null)
                        {
                            SelectedCancelProtectType = value.FirstOrDefault();
                        }
                    });
            }
        }
        private CancelProtectSelectionViewModel _selectedCancelProtectType;

        public CancelProtectSelectionViewModel SelectedCancelProtectType
        {
            get { return _selectedCancelProtectType; }
            set
            {
                SetProperty(ref _selectedCancelProtectType, value,
                    () =>
                    {
                        // The count goes to 1 before the maximum is recomputed, so the clamp can
                        // still lower it. For example, MaximumCount 2 with 2 previously added
                        // gives maximum 0, and the count ends at 0.
                        SelectedCancelProtectCount = 1;
                        updateSelectedCancelProtectMaximum();
                    });
            }
        }
        /// <summary>
        /// Holds the availability counter shared with the other passengers on the journey; this
        /// class decrements it once per new section and increments it once per removal.
        /// </summary>
        public PassengerCancelProtectJourneyViewModel ParentJourney { get; set; }
        public string PassengerKey { get; set; }
        public ObservableCollection<CancelProtectSelectionViewModel> SelectedCancelProtect
        {
            get { return _selectedCancelProtect; }
            set { SetProperty(ref _selectedCancelProtect, value); }
        }

        #endregion

        #region Private Properties

        private bool HasPurchasedCancelProtect
        {
            get { return _purchasedCancelProtects; }
            set { SetProperty(ref _purchasedCancelProtects, value); }
        }

        #endregion

        #region Constructor

        public PassengerCancelProtectViewModel(bool subscribeToCollectionChangedEvents = true)
        {
            // Resolved through the Xamarin.Forms DependencyService and used only to map the
            // passenger's name in the second constructor.
            _dataMapper = DependencyService.Get<IClassMapping>();
            AddedCancelProtectSections = new ObservableCollection<CancelProtectSelectionViewModel>();
            PreviouslyAddedCancelProtect = new ObservableCollection<CancelProtectSelectionViewModel>();
            PurchasedCancelProtect = new ObservableCollection<CancelProtectSelectionViewModel>();
            RemovedCancelProtect = new List<CancelProtectSelectionViewModel>();
            SelectedCancelProtect = new ObservableCollection<CancelProtectSelectionViewModel>();
            AddSelectedCancelProtectCommand = new Command(addSelectedCancelProtect);
            // The currency comes from the booking's price summary, so
            // BookingManager.Instance.PriceSummary must exist before construction.
            TotalPrice = new PriceComponentViewModel
            {
                CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                ShowDecimalBelowCurrencyCode = true
            };
            // With false, collection changes do not reach the handler: sections, price,
            // availability and the maximum stay as they are unless the caller runs
            // updateAddedCancelProtectSection or UpdatePrice itself.
            if (subscribeToCollectionChangedEvents)
            {
                PurchasedCancelProtect.CollectionChanged += updateAddedCancelProtectSection;
                PreviouslyAddedCancelProtect.CollectionChanged += updateAddedCancelProtectSection;
                SelectedCancelProtect.CollectionChanged += updateAddedCancelProtectSection;
            }
        }

        public PassengerCancelProtectViewModel(PassengerCancelProtectJourneyViewModel passengerCancelProtectJourney = null,
            Passenger passenger = null, bool subscribeToCollectionChangedEvents = true)
            : this(subscribeToCollectionChangedEvents)
        {
            ParentJourney = passengerCancelProtectJourney;
            // A null passenger leaves Name and PassengerKey null, so both name properties return
            // empty strings.
            if (passenger != null)
            {
                Name = _dataMapper.Map<NameViewModel>(passenger.Name);
                PassengerKey = passenger.PassengerKey;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The key is looked up in both the selected and the previously added items, so one call
        /// can remove one of each. Each removal raises availability by one before the collection
        /// removal, whose handler subtracts the counts. A previously added item is removed only
        /// when CanBeRemoved is true, and it is recorded in RemovedCancelProtect.
        /// </summary>
        public void RemoveCancelProtect(string ssrKey)
        {
            var passengerCancelProtect = SelectedCancelProtect.FirstOrDefault(b => b.SsrKey == ssrKey);
            if (passengerCancelProtect != null)
            {
                // A 70 ms vibration confirms each removal, and the same vibration confirms each
                // add.
                CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));
                ParentJourney.AvailableCancelProtect++;
                SelectedCancelProtect.Remove(passengerCancelProtect);
                RaisePropertyChanged("AddIconTextColor");
            }

            var previouslyAddedPassengerCancelProtect =
                PreviouslyAddedCancelProtect.FirstOrDefault(b => b.SsrKey == ssrKey);
            if (previouslyAddedPassengerCancelProtect != null && previouslyAddedPassengerCancelProtect.CanBeRemoved)
            {
                CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));
                ParentJourney.AvailableCancelProtect++;
                RemovedCancelProtect.Add(previouslyAddedPassengerCancelProtect);
                PreviouslyAddedCancelProtect.Remove(previouslyAddedPassengerCancelProtect);
                RaisePropertyChanged("AddIconTextColor");
            }
        }

        #endregion

        #region Private Methods

        private void addSelectedCancelProtect()
        {
            // Rejects the add when the count is zero, or when the count plus the purchased total
            // exceeds the maximum. For example, count 2 plus 1 purchased gives 3, which is above a
            // maximum of 2, so nothing is added.
            if (SelectedCancelProtectCount == 0 ||
                SelectedCancelProtectCount + PurchasedCancelProtect.Sum(ppc => ppc.PurchasedCount) > SelectedCancelProtectMaximum)
            {
                return;
            }
            // Also limited by the journey's remaining availability, using the same
            // count-plus-purchased total.
            if (SelectedCancelProtectCount + PurchasedCancelProtect.Sum(ppc => ppc.PurchasedCount) > ParentJourney.AvailableCancelProtect)
            {
                return;
            }
            var passengerCancelProtect = SelectedCancelProtect.FirstOrDefault(b => b.SsrKey == SelectedCancelProtectType.SsrKey);
            if (passengerCancelProtect != null)
            {
                // Re-adding the same type with an unchanged count does nothing.
                if (passengerCancelProtect.SelectedCount == SelectedCancelProtectCount)
                {
                    return;
                }
                passengerCancelProtect.SelectedCount = SelectedCancelProtectCount;
                // Changing SelectedCount raises no collection event, so the handler is called
                // directly with a Replace argument. OldItems then holds a single null entry, which
                // the handler skips, and only the matching section's SelectedCount is overwritten.
                updateAddedCancelProtectSection(SelectedCancelProtect,
                    new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, passengerCancelProtect, null));
            }
            else
            {
                CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));
                // Adds a new item built from the chosen type; its Add event makes it a section
                // through the handler.
                SelectedCancelProtect.Add(new CancelProtectSelectionViewModel(SelectedCancelProtectType) { SelectedCount = SelectedCancelProtectCount });
            }
            RaisePropertyChanged("AddIconTextColor");
        }

        /// <summary>
        /// Keeps AddedCancelProtectSections as one entry per SsrCode. A new code adds a section and
        /// takes one unit of availability. An existing code only overwrites the count that matches
        /// the sender, so availability changes once per code, not once per item or count change.
        /// </summary>
        private void updateAddedCancelProtectSection(object sender, NotifyCollectionChangedEventArgs args)
        {
            // Keeps AddedCancelProtectSections as one entry per SsrCode. A new code adds a section
            // and takes one unit of availability. An existing code only overwrites the count that
            // matches the sender.
            if (args.NewItems != null)
            {
                foreach (var item in args.NewItems)
                {
                    var passengerCancelProtect = item as CancelProtectSelectionViewModel;
                    if (passengerCancelProtect != null)
                    {
                        var cancelProtectSection = AddedCancelProtectSections.FirstOrDefault(b => b.SsrCode == passengerCancelProtect.SsrCode);
                        if (cancelProtectSection != null)
                        {
                            if (sender == SelectedCancelProtect)
                            {
                                cancelProtectSection.SelectedCount = passengerCancelProtect.SelectedCount;
                            }
                            else if (sender == PreviouslyAddedCancelProtect)
                            {
                                cancelProtectSection.PreviouslyAddedCount = passengerCancelProtect.PreviouslyAddedCount;
                            }
                            else if (sender == PurchasedCancelProtect)
                            {
                                cancelProtectSection.PurchasedCount = PurchasedCancelProtect?.Count() ?? 0;
                            }
                        }
                        else
                        {
                            // A new item becomes the section itself and gets the command that
                            // routes its removal back to RemoveCancelProtect.
                            passengerCancelProtect.RemoveCancelProtectCommand =
                                new Command<string>(RemoveCancelProtect);

                            AddedCancelProtectSections.Add(passengerCancelProtect);
                            // The availability counter is touched only when a parent journey is
                            // set.
                            if (ParentJourney?.AvailableCancelProtect != null)
                            {
                                ParentJourney.AvailableCancelProtect--;
                            }
                        }
                    }
                }
            }
            // Removed items subtract their own count from the section for the collection that
            // raised the event.
            if (args.OldItems != null)
            {
                foreach (var item in args.OldItems)
                {
                    var passengerCancelProtect = item as CancelProtectSelectionViewModel;
                    if (passengerCancelProtect != null)
                    {
                        var cancelProtectSection = AddedCancelProtectSections.FirstOrDefault(b => b.SsrCode == passengerCancelProtect.SsrCode);
                        if (cancelProtectSection != null)
                        {
                            if (sender == SelectedCancelProtect)
                            {
                                cancelProtectSection.SelectedCount -= passengerCancelProtect.SelectedCount;
                            }
                            else if (sender == PreviouslyAddedCancelProtect)
                            {
                                cancelProtectSection.PreviouslyAddedCount -= passengerCancelProtect.PreviouslyAddedCount;
                            }
                            else if (sender == PurchasedCancelProtect)
                            {
                                cancelProtectSection.PurchasedCount -= passengerCancelProtect.PurchasedCount;
                            }
                            // When the section's Count reports zero, the section is dropped and
                            // the picker count returns to 1.
                            if (cancelProtectSection.Count == 0)
                            {
                                SelectedCancelProtectCount = 1;
                                AddedCancelProtectSections.Remove(cancelProtectSection);
                            }
                        }
                    }
                }
            }
            // Both branches end by recomputing the maximum, price and visibility, so a Replace
            // updates all three as well.
            updateSelectedCancelProtectMaximum();
            UpdatePrice();
            ShowAddedSection = AddedCancelProtectSections.Any();
        }

        /// <summary>
        /// Resets the total and adds Cost times Count for each section; for example, sections at 10
        /// × 2 and 5 × 1 give 25. When there are no sections, or the list is null, the total stays
        /// 0.
        /// </summary>
        public void UpdatePrice()
        {
            TotalPrice.AmountDecimal = decimal.Zero;
            if (AddedCancelProtectSections == null)
            {
                return;
            }
            foreach (var cancelProtect in AddedCancelProtectSections)
            {
                TotalPrice.AmountDecimal += cancelProtect.Cost * cancelProtect.Count;
            }
        }

        /// <summary>
        /// The maximum is the type's MaximumCount minus the previously added count in its section,
        /// floored at 0, and the picker count is then lowered to it. For example, MaximumCount 3
        /// with 1 previously added gives 2, and a count of 3 becomes 2. Without a selected type
        /// nothing changes.
        /// </summary>
        private void updateSelectedCancelProtectMaximum()
        {
            if (SelectedCancelProtectType != null)
            {
                var newMaximumPossible = SelectedCancelProtectType.MaximumCount;
                var cancelProtectSection =
                    AddedCancelProtectSections.FirstOrDefault(b => b.SsrCode == SelectedCancelProtectType.SsrCode);
                if (cancelProtectSection != null)
                {
                    newMaximumPossible -= cancelProtectSection.PreviouslyAddedCount;
                }
                if (newMaximumPossible < 0)
                {
                    newMaximumPossible = 0;
                }
                SelectedCancelProtectMaximum = newMaximumPossible;
                if (SelectedCancelProtectCount > SelectedCancelProtectMaximum)
                {
                    SelectedCancelProtectCount = SelectedCancelProtectMaximum;
                }
            }
        }
        private int _selectedCancelProtectMaximum;

        public int SelectedCancelProtectMaximum
        {
            get { return _selectedCancelProtectMaximum; }
            set { SetProperty(ref _selectedCancelProtectMaximum, value); }
        }

        #endregion

        #region Public Commands

        public Command AddSelectedCancelProtectCommand { get; set; }

        #endregion

        #region Additional Properties

        ///The cancel_Protects the passenger had previously booked on this flight
        public ObservableCollection<CancelProtectSelectionViewModel> PreviouslyAddedCancelProtect
        {
            get { return _previouslyAddedCancelProtect; }
            // Assigning a new collection recomputes the maximum, but the CollectionChanged handler
            // attached in the constructor stays on the original instance.
            set { SetProperty(ref _previouslyAddedCancelProtect, value, updateSelectedCancelProtectMaximum); }
        }

        public String SubHeaderLabelText { get; set; }
        public PriceComponentViewModel TotalPrice
        {
            get { return _totalPrice; }
            set { SetProperty(ref _totalPrice, value); }
        }

        /// The cancel_Protects the passenger had previously booked but then removed
        public List<CancelProtectSelectionViewModel> RemovedCancelProtect
        {
            // RemoveCancelProtect fills this list only with previously added items that allowed
            // removal.
            get { return _removedCancelProtect; }
            set { SetProperty(ref _removedCancelProtect, value); }
        }

        ///The cancel_Protects the passenger has purchased on this flight
        public ObservableCollection<CancelProtectSelectionViewModel> PurchasedCancelProtect
        {
            get { return _purchasedCancelProtect; }
            set { SetProperty(ref _purchasedCancelProtect, value); }
        }

        public bool ShowAddedSection
        {
            get { return _showAddedSection; }
            // Set at the end of updateAddedCancelProtectSection: true while at least one section
            // exists.
            set { SetProperty(ref _showAddedSection, value); }
        }

        #endregion
    }
}
