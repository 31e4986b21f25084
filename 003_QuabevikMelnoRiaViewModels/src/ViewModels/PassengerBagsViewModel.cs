/*
 * Tracks one passenger's bag choices for a journey. It drives a stepper that has a count, an upper
 * limit and an add switch, and an added section that merges uncommitted selections, earlier added
 * bags and purchased bags by SsrCode. AddSelectedBagCommand puts bags into SelectedBags, and
 * RemoveBag takes them out of SelectedBags and PreviouslyAddedBags. When the constructor
 * subscribes, every change to the three source collections runs updateAddedSectionBags, which
 * updates AddedSectionBags and then recomputes the stepper limit, total price and section
 * visibility. Setting AvailableBags selects the first type and starts this cycle.
 */
namespace Quabevik.MelnoRia.ViewModels.ViewModels {
    using global::MelnoRia.Services.DllCode.MobileServices.Models;
    using global::MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
    using global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
    using Plugin.Vibrate;
    using Prism.Events;
    using Prism.Mvvm;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Xamarin.Forms;

    /// <summary>
    /// The stepper state (SelectedBagCount, SelectedBagMaximum, CanAddBag) is written by the
    /// command, the collection handler and the type setter, so each of these can override what
    /// another just set.
    /// </summary>
    public class PassengerBagsViewModel : BindableBase {
        private ObservableCollection<BagSelectionViewModel> _addedSectionBags;
        private List<BagSelectionViewModel> _availableBags;
        private readonly IClassMapping _dataMapper;
        private ObservableCollection<BagSelectionViewModel> _previouslyAddedBags;
        private ObservableCollection<BagSelectionViewModel> _purchasedBags;
        private List<BagSelectionViewModel> _removedBags;
        private int _selectedBagCount;
        private int _selectedBagMaximum;
        private ObservableCollection<BagSelectionViewModel> _selectedBags;
        private BagSelectionViewModel _selectedBagType;
        private bool _showAddedSection;
        private PriceComponentViewModel _totalPrice;
        private bool _canAddBag;

        /// <summary>
        /// AddedSectionBags is created before the source collections because their setters call
        /// updateSelectedBagMaximum, which reads it once a type is chosen. The handlers are
        /// attached only to the instances made here, so collections assigned later through the
        /// setters raise no merge.
        /// </summary>
        public PassengerBagsViewModel(bool subscribeToCollectionChangedEvents = true) {
            _dataMapper = DependencyService.Get<IClassMapping>();
            AddedSectionBags = new ObservableCollection<BagSelectionViewModel>();
            PreviouslyAddedBags = new ObservableCollection<BagSelectionViewModel>();
            PurchasedBags = new ObservableCollection<BagSelectionViewModel>();
            RemovedBags = new List<BagSelectionViewModel>();
            SelectedBags = new ObservableCollection<BagSelectionViewModel>();
            AddSelectedBagCommand = new Command(addSelectedBag);
            TotalPrice = new PriceComponentViewModel();
            if (subscribeToCollectionChangedEvents) {
                PreviouslyAddedBags.CollectionChanged += updateAddedSectionBags;
                SelectedBags.CollectionChanged += updateAddedSectionBags;
                PurchasedBags.CollectionChanged += updateAddedSectionBags;
            }
        }

        /// <summary>
        /// Chains to the first constructor so the collections and the mapper exist before the
        /// passenger's name is mapped; with no passenger, Name and PassengerKey stay null.
        /// </summary>
        public PassengerBagsViewModel(PassengerBagJourneyViewModel passengerBagJourney = null, Passenger passenger = null,
            bool subscribeToCollectionChangedEvents = true) : this(subscribeToCollectionChangedEvents) {
            ParentJourney = passengerBagJourney;
            if (passenger != null) {
                Name = _dataMapper.Map<NameViewModel>(passenger.Name);
                PassengerKey = passenger.PassengerKey;
            }
        }

        public string PlusImageSource {
            get {
                // With the count equal to the limit, for example 3 of 3 or 0 of 0, the up arrow
                // shows disabled.
                if (SelectedBagCount < SelectedBagMaximum) { return "up_arrow.png"; } else { return "up_arrow_disabled.png"; }
            }
        }

        public string MinusImageSource {
            get {
                if (SelectedBagCount > 0) { return "down_arrow.png"; } else { return "down_arrow_disabled.png"; }
            }
        }

        public Color AddIconTextColor {
            get {
                // Read from the application resources on each get; it is re-announced only through
                // setSpinnerImages.
                if (!CanAddBag) {
                    return (Color)Xamarin.Forms.Application.Current.Resources["BrandSecondary"];
                }

                return (Color)Xamarin.Forms.Application.Current.Resources["BrandPrimary"];
            }
        }

        public ObservableCollection<BagSelectionViewModel> AddedSectionBags {
            get { return _addedSectionBags; }
            set { SetProperty(ref _addedSectionBags, value); }
        }

        public ObservableCollection<BagSelectionViewModel> PreviouslyAddedBags {
            get { return _previouslyAddedBags; }
            set { SetProperty(ref _previouslyAddedBags, value, updateSelectedBagMaximum); }
        }

        public Command AddSelectedBagCommand { get; set; }
        public string ArrivalStation => ParentJourney?.ArrivalStation;

        public List<BagSelectionViewModel> AvailableBags {
            get { return _availableBags; }
            set {
                // The callback runs only when the list instance changes; an empty list sets
                // SelectedBagType to null through FirstOrDefault.
                SetProperty(ref _availableBags, value, () => {
                    if (value != null) { SelectedBagType = value.FirstOrDefault(); }
                });
            }
        }

        public string DepartureStation => ParentJourney?.DepartureStation;
        public string FullNameWithTitle => (Name != null) ? $"{(global::MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.ResourcesManager.Instance.GetTitleDescriptionFromTitleKey(Name.Title))} {Name.First} {Name.Last}" : string.Empty;
        public NameViewModel Name { get; set; }
        public PassengerBagJourneyViewModel ParentJourney { get; set; }
        public string PassengerKey { get; set; }

        public ObservableCollection<BagSelectionViewModel> PurchasedBags {
            get { return _purchasedBags; }
            set { SetProperty(ref _purchasedBags, value, updateSelectedBagMaximum); }
        }

        public List<BagSelectionViewModel> RemovedBags {
            get { return _removedBags; }
            set { SetProperty(ref _removedBags, value); }
        }

        public BagSelectionViewModel SelectedBagType {
            get { return _selectedBagType; }
            set {
                // Count 1 and CanAddBag true are provisional: updateSelectedBagMaximum runs next
                // and zeroes them if this type is already in the added section or its MaximumCount
                // is 0.
                SetProperty(ref _selectedBagType, value, () => {
                    SelectedBagCount = 1;
                    CanAddBag = true;
                    updateSelectedBagMaximum();
                    setSpinnerImages();
                });
            }
        }

        public ObservableCollection<BagSelectionViewModel> SelectedBags {
            get { return _selectedBags; }
            set { SetProperty(ref _selectedBags, value, updateSelectedBagMaximum); }
        }

        public int SelectedBagCount {
            get { return _selectedBagCount; }
            set {
                // setSpinnerImages runs on every assignment, even when SetProperty sees no change,
                // so the arrows and the add colour are refreshed whenever the count is written.
                SetProperty(ref _selectedBagCount, value);
                setSpinnerImages();
            }
        }

        public int SelectedBagMaximum {
            get { return _selectedBagMaximum; }
            set {
                SetProperty(ref _selectedBagMaximum, value);
            }
        }

        public bool ShowAddedSection {
            get { return _showAddedSection; }
            set { SetProperty(ref _showAddedSection, value); }
        }

        public string SubHeaderLabelText { get; set; }

        public PriceComponentViewModel TotalPrice {
            get { return _totalPrice; }
            set { SetProperty(ref _totalPrice, value); }
        }

        public bool CanAddBag {
            get => _canAddBag;
            set { SetProperty(ref _canAddBag, value); }
        }

        public void UpdatePrice() {
            // The total is rebuilt from zero each time rather than adjusted. For example, bags
            // costing 20 and 15 with uncommitted counts 2 and 1 give 55.
            TotalPrice.AmountDecimal = decimal.Zero;
            if (AddedSectionBags == null) { return; }
            foreach (var bag in AddedSectionBags) { TotalPrice.AmountDecimal += bag.Cost * bag.UncommittedCount; }
        }

        private void addSelectedBag() {
            if (CanAddBag && SelectedBagType != null) {
                // A type already in the added section is first taken out of SelectedBags and
                // PreviouslyAddedBags, so the new count replaces the earlier one instead of adding
                // to it.
                var existingCommittedBag = AddedSectionBags.FirstOrDefault(s => s?.SsrCode == SelectedBagType.SsrCode);
                if (existingCommittedBag != null) {
                    RemoveBag(existingCommittedBag.SsrCode);
                }

                var existingUncommittedBag = SelectedBags.FirstOrDefault(b => b.SsrCode == SelectedBagType.SsrCode);
                if (existingUncommittedBag != null) {
                    // CanAddBag is read again because RemoveBag's collection events run
                    // updateAddedSectionBags, which can reset the stepper.
                    if (!CanAddBag) {
                        return;
                    }

                    existingUncommittedBag.PurchasedCount = SelectedBagType.PurchasedCount;
                    existingUncommittedBag.SelectedCount += SelectedBagCount;
                    // The hand-built event sends the changed bag through the handler's new-item
                    // path, because changing a count inside the collection raises no
                    // CollectionChanged; price, limit and visibility are then recomputed.
                    updateAddedSectionBags(SelectedBags, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, existingUncommittedBag, null));
                }
                else {
                    // A new bag type starts with the count the stepper shows.
                    CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));
                    SelectedBags.Add(new BagSelectionViewModel(SelectedBagType) { SelectedCount = SelectedBagCount });
                }
                // By this point the handler has already recomputed the limit. For example, with
                // count 2 and limit 2, the stepper is disabled and zeroed.
                if (SelectedBagCount >= SelectedBagMaximum) {
                    disableAndResetButton();                
                }
            }
        }

        public void RemoveBag(string ssrCode) {
            // ToList copies the matches before removal, since removing from the collection while a
            // Where query over it is still enumerating would throw. Each Remove raises
            // CollectionChanged into updateAddedSectionBags.
            var selectedMatches = SelectedBags.Where(b => b.SsrCode == ssrCode).ToList();
            if (selectedMatches.Any()) {
                CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));
                foreach (var bag in selectedMatches) { SelectedBags.Remove(bag); }
            }

            var previouslyAddedMatches = PreviouslyAddedBags.Where(b => b.SsrCode == ssrCode).ToList();
            if (previouslyAddedMatches.Any()) {
                CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));
                foreach (var bag in previouslyAddedMatches) {
                    // Earlier added bags are kept in RemovedBags, so removals of bags that existed
                    // before this session stay recorded; uncommitted ones are just dropped.
                    RemovedBags.Add(bag);
                    PreviouslyAddedBags.Remove(bag);
                }
            }
        }

        private void updateAddedSectionBags(object sender, NotifyCollectionChangedEventArgs args) {
            if (args.NewItems != null) {
                foreach (var i in args.NewItems) {
                    if (i is BagSelectionViewModel bag) {
                        // Entries are matched by SsrCode, so one AddedSectionBags entry stands for
                        // that type across all three sources.
                        var existingBag = AddedSectionBags.FirstOrDefault(b => b.SsrCode == bag.SsrCode);
                        if (existingBag != null) {
                            if (sender == SelectedBags) {
                                existingBag.SelectedCount = bag.SelectedCount;
                            }
                            else if (sender == PreviouslyAddedBags) {
                                existingBag.PreviouslyAddedCount += bag.PreviouslyAddedCount;                           
                                if (existingBag.PreviouslyAddedCount == SelectedBagType.MaximumCount && existingBag.SsrCode == SelectedBagType.SsrCode) {
                                    disableAndResetButton();
                                }
                            }                         
                            else if (sender == PurchasedBags) {
                                // The count is the number of purchased items with this code, not
                                // the sum of their counts. For example, three purchased items with
                                // code X give 3.
                                existingBag.PurchasedCount = PurchasedBags?.Where(x => x.SsrCode == existingBag.SsrCode).Count() ?? 0;
                            }
                        }
                        else {
                            // The incoming bag itself becomes the section entry, wired so its
                            // remove command calls RemoveBag with an SsrCode.
                            bag.RemoveBagCommand = new Command<string>(RemoveBag);
                            AddedSectionBags.Add(bag);
                        }
                    }
                }
            }

            if (args.OldItems != null) {
                foreach (var i in args.OldItems) {
                    if (i is BagSelectionViewModel bag) {
                        var existingBag = AddedSectionBags.FirstOrDefault(b => b.SsrCode == bag.SsrCode);
                        if (existingBag != null) {
                            if (sender == SelectedBags) {
                                existingBag.SelectedCount -= bag.SelectedCount;
                            }
                            else if (sender == PreviouslyAddedBags) {
                                // The subtraction is skipped when it would go below zero. For
                                // example, with 2 recorded and 3 removed, the count stays 2.
                                if (existingBag.PreviouslyAddedCount > 0 && bag.PreviouslyAddedCount <= existingBag.PreviouslyAddedCount) {
                                    existingBag.PreviouslyAddedCount -= bag.PreviouslyAddedCount;
                                }
                            }
                            // Removed items from PurchasedBags change no count here; they only
                            // lead to this empty check.
                            if (existingBag.Count == 0) {
                                AddedSectionBags.Remove(existingBag);
                            }
                            // These values are provisional and are recomputed by
                            // updateSelectedBagMaximum below.
                            CanAddBag = true;
                            SelectedBagCount = 1;
                            SelectedBagMaximum = 1;
                        }
                    }
                }
            }

            updateSelectedBagMaximum();
            UpdatePrice();
            // The section shows only while at least one entry remains.
            ShowAddedSection = AddedSectionBags.Any();
        }

        private void updateSelectedBagMaximum() {
            if (SelectedBagType != null) {
                // A type that is already in the added section cannot be added again, so the
                // stepper is zeroed and disabled until the entry is removed.
                var anySelected = AddedSectionBags.Any(s => s?.SsrCode == SelectedBagType.SsrCode);
                if (anySelected) {
                    disableAndResetButton();
                    return;
                }

                SelectedBagCount = 1;

                var maxCount = SelectedBagType.MaximumCount;
                var existingBag = AddedSectionBags.FirstOrDefault(b => b.SsrCode == SelectedBagType.SsrCode);
                if (existingBag != null) {
                    if (existingBag.Count == maxCount && existingBag.SsrCode == SelectedBagType.SsrCode) {
                        disableAndResetButton();
                    }
                    maxCount -= existingBag.Count;
                }
                // Clamps a negative limit to 0.
                if (maxCount < 0) {
                    maxCount = 0;
                }

                SelectedBagMaximum = maxCount;

                // Keeps the count within the limit. For example, a MaximumCount of 0 gives limit 0
                // and count 0, so CanAddBag becomes false.
                if (SelectedBagCount > SelectedBagMaximum) { SelectedBagCount = SelectedBagMaximum; }

                CanAddBag = SelectedBagMaximum > 0;
            }
        }

        /// <summary>
        /// These properties have no backing field, so bindings learn of changes only through these
        /// notifications.
        /// </summary>
        private void setSpinnerImages() {
            RaisePropertyChanged(nameof(PlusImageSource));
            RaisePropertyChanged(nameof(MinusImageSource));
            RaisePropertyChanged(nameof(AddIconTextColor));
        }

        private void disableAndResetButton() {
            // CanAddBag is set before the count because the count setter raises the colour
            // notification, which then reads the disabled colour.
            CanAddBag = false;
            SelectedBagCount = 0;
            SelectedBagMaximum = 0;
        }
    }
}
