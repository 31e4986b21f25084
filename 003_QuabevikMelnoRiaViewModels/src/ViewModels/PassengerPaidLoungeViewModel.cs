/*
 * Tracks one passenger's paid-lounge choices on a journey by merging three observable sources (new
 * selections, previously added items and purchased items) into AddedPaidLoungeSections, one entry
 * per SsrCode. Changes to those sources reach updateAddedPaidLoungeSection through
 * CollectionChanged handlers, which the constructor attaches unless told not to. That handler then
 * recomputes the per-type maximum, the total price and ShowAddedSection. The add command checks
 * the chosen count against that maximum and against ParentJourney.AvailablePaidLounge, a counter
 * shared with the parent journey that goes up and down as items are added, matched or removed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Plugin.Vibrate;
using Prism.Mvvm;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class PassengerPaidLoungeViewModel : BindableBase
    {
        private bool               _purchasedPaidLounges;
        private List<PaidLoungeSelectionViewModel>         _avaiablePaidLounge;
        private ObservableCollection<PaidLoungeSelectionViewModel> _selectedPaidLounge;
        private ObservableCollection<PaidLoungeSelectionViewModel> _purchasedPaidLounge;
        private readonly IClassMapping _dataMapper;
        private bool                     _showAddedSection;
        private PriceComponentViewModel  _totalPrice;
        private ObservableCollection<PaidLoungeSelectionViewModel> _addedPaidLounge;
        private ObservableCollection<PaidLoungeSelectionViewModel> _previouslyAddedPaidLounge;
        private PaidLoungeSelectionViewModel _selectedPaidLoungeType;
        private int _selectedPaidLoungeCount;
        private int _selectedPaidLoungeMaximum;
        /// <summary>
        /// Items that RemovePaidLounge takes out of PreviouslyAddedPaidLounge collect here; it is a
        /// plain list, so adding to it raises no collection event.
        /// </summary>
        private List<PaidLoungeSelectionViewModel> _removedPaidLounge;
        private bool _hasAvailablePaidLounge;


        public string             ArrivalStation   => ParentJourney?.ArrivalStation;
        public string             DepartureStation => ParentJourney?.DepartureStation;
        public string             FullNameWithTitle
        {
            get
            {
                if (Name == null)
                {
                    return string.Empty;
                }

                // The title key goes through ResourcesManager to get its description, unlike
                // PassengerName, which uses Name.Title as it is.
                return ResourcesManager.Instance.GetTitleDescriptionFromTitleKey(Name.Title) + " " + Name.First + " " + Name.Last;
            }
        }
        public NameViewModel Name { get; set; }

        public Color AddIconTextColor
        {
            get
            {
                
                // Secondary colour when the passenger already has previously added or purchased
                // lounges, or when the first new selection already holds the count now chosen;
                // otherwise primary. With SelectedPaidLounge empty the null-conditional chain
                // gives null, which never equals an int, so only the first two checks count. Being
                // computed, the colour is refreshed by explicit RaisePropertyChanged calls.
                if ((PreviouslyAddedPaidLounge.FirstOrDefault() != null || PurchasedPaidLounge.FirstOrDefault() != null) || 
                    (SelectedPaidLounge?.FirstOrDefault()?.SelectedCount == SelectedPaidLoungeCount))
                {
                    return (Color)Application.Current.Resources["BrandSecondary"];
                }
                
                
                return (Color)Application.Current.Resources["BrandPrimary"];
            }
        }

        public int    SelectedPaidLoungeCount
        {
            get => _selectedPaidLoungeCount;
            set => SetProperty(ref _selectedPaidLoungeCount, value, nameof(SelectedPaidLoungeCount));
        }

        public ObservableCollection<PaidLoungeSelectionViewModel> AddedPaidLoungeSections
        {
            get => _addedPaidLounge;
            set => SetProperty(ref _addedPaidLounge, value, nameof(AddedPaidLoungeSections));
        }

        public List<PaidLoungeSelectionViewModel> AvailablePaidLounge
        {
            get => _avaiablePaidLounge;
            // Prism runs the callback only when the list reference changes; a non-null list then
            // preselects its first entry as the type, or null if the list is empty.
            set => SetProperty(ref _avaiablePaidLounge, value,
                () =>
                {
                    if (value != null)
                    {
                        SelectedPaidLoungeType = value.FirstOrDefault();
                    }
                }, nameof(AvailablePaidLounge));
        }

        public PaidLoungeSelectionViewModel SelectedPaidLoungeType
        {
            get => _selectedPaidLoungeType;
            // A changed type restarts the count at 1 and then recomputes the maximum, which can
            // clamp the count down, e.g. to 0 when nothing more of that type may be added.
            set => SetProperty(ref _selectedPaidLoungeType, value, () =>
                {
                    SelectedPaidLoungeCount = 1;
                    updateSelectedPaidLoungeMaximum();
                }, nameof(SelectedPaidLoungeType));
        }

        public PassengerPaidLoungeJourneyViewModel ParentJourney   { get; set; }
        public string                              PassengerKey    { get; set; }

        public ObservableCollection<PaidLoungeSelectionViewModel> SelectedPaidLounge
        {
            get => _selectedPaidLounge;
            set => SetProperty(ref _selectedPaidLounge, value, nameof(SelectedPaidLounge));
        }

        private bool HasPurchasedPaidLounge
        {
            get => _purchasedPaidLounges;
            set => SetProperty(ref _purchasedPaidLounges, value, nameof(HasPurchasedPaidLounge));
        }

        public bool ShowAddedSection
        {
            get => _showAddedSection;
            set => SetProperty(ref _showAddedSection, value, nameof(ShowAddedSection));
        }

        public string PassengerName
        {
            get
            {
                if (Name == null)
                {
                    return string.Empty;
                }

                return Name.Title + " " + Name.First + " " + Name.Last;
            }
        }

        public ObservableCollection<PaidLoungeSelectionViewModel> PurchasedPaidLounge
        {
            get => _purchasedPaidLounge;
            set => SetProperty(ref _purchasedPaidLounge, value, nameof(PurchasedPaidLounge));
        }
        public Command AddSelectedPaidLoungeCommand { get; set; }

        public ObservableCollection<PaidLoungeSelectionViewModel> PreviouslyAddedPaidLounge
        {
            get => _previouslyAddedPaidLounge;
            // Replacing the collection recomputes the maximum, since previously added counts
            // reduce it.
            set => SetProperty(ref _previouslyAddedPaidLounge, value, updateSelectedPaidLoungeMaximum, nameof(PreviouslyAddedPaidLounge));
        }

        public int SelectedPaidLoungeMaximum
        {
            get => _selectedPaidLoungeMaximum;
            set => SetProperty(ref _selectedPaidLoungeMaximum, value, nameof(SelectedPaidLoungeMaximum));
        }

        public string                         SubHeaderLabelText { get; set; }
        public PriceComponentViewModel         TotalPrice
        {
            get => _totalPrice;
            set => SetProperty(ref _totalPrice, value, nameof(TotalPrice));
        }

        public List<PaidLoungeSelectionViewModel> RemovedPaidLounge
        {
            get => _removedPaidLounge;
            set => SetProperty(ref _removedPaidLounge, value, nameof(RemovedPaidLounge));
        }

        public PassengerPaidLoungeViewModel(bool subscribeToCollectionChangedEvents = true)
        {
            // Resolved through the Xamarin.Forms DependencyService; the second constructor uses it
            // to map the passenger's name.
            _dataMapper = DependencyService.Get<IClassMapping>();

            AddedPaidLoungeSections   = new ObservableCollection<PaidLoungeSelectionViewModel>();
            PreviouslyAddedPaidLounge = new ObservableCollection<PaidLoungeSelectionViewModel>();
            PurchasedPaidLounge       = new ObservableCollection<PaidLoungeSelectionViewModel>();
            RemovedPaidLounge         = new List<PaidLoungeSelectionViewModel>();
            SelectedPaidLounge        = new ObservableCollection<PaidLoungeSelectionViewModel>();
            AddSelectedPaidLoungeCommand   = new Command(addSelectedPaidLounge);
            
            // The price starts in the booking currency from BookingManager; UpdatePrice later
            // changes only the amount.
            TotalPrice =  new PriceComponentViewModel()
            {
                CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                ShowDecimalBelowCurrencyCode = true
            };
            
            // Without these handlers, the only thing that keeps AddedPaidLoungeSections in step
            // with the three sources is the direct call in addSelectedPaidLounge for a changed
            // count.
            if (subscribeToCollectionChangedEvents)
            {
                PurchasedPaidLounge.CollectionChanged         += updateAddedPaidLoungeSection;
                PreviouslyAddedPaidLounge.CollectionChanged   += updateAddedPaidLoungeSection;
                SelectedPaidLounge.CollectionChanged          += updateAddedPaidLoungeSection;
            }
        }

        /// <summary>
        /// Chains to the first constructor so the collections, command and handlers exist first; a
        /// null passenger leaves Name and PassengerKey unset, and both name properties then return
        /// an empty string.
        /// </summary>
        public PassengerPaidLoungeViewModel(PassengerPaidLoungeJourneyViewModel passengerPaidLoungeJourney = null, Passenger passenger = null, bool subscribeToCollectionChangedEvents = true) : this(subscribeToCollectionChangedEvents)
        {
            ParentJourney = passengerPaidLoungeJourney;

            if (passenger != null)
            {
                var nameViewModel = _dataMapper.Map<NameViewModel>(passenger.Name);
                Name          = nameViewModel;
                PassengerKey  = passenger.PassengerKey;
            }
        }
        /// <summary>
        /// Checks new and previously added items with the given SsrKey separately, so one call can
        /// remove from both. Each removal vibrates briefly, gives one unit back to the journey's
        /// AvailablePaidLounge and refreshes the icon colour. When the handlers are subscribed,
        /// removal fires the section handler's old-item branch. A previously added item goes only
        /// if CanBeRemoved.
        /// </summary>
        public void RemovePaidLounge(string ssrKey)
        {
            var selectedPaidLounge = SelectedPaidLounge.FirstOrDefault(b => b.SsrKey == ssrKey);

            if (selectedPaidLounge != null)
            {
                CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));
                ParentJourney.AvailablePaidLounge++;
                SelectedPaidLounge.Remove(selectedPaidLounge);
                RaisePropertyChanged("AddIconTextColor");
            }
            
            var previouslyAddedPaidLounge = PreviouslyAddedPaidLounge.FirstOrDefault(b => b.SsrKey == ssrKey);

            if (previouslyAddedPaidLounge != null && previouslyAddedPaidLounge.CanBeRemoved)
            {
                CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));
                ParentJourney.AvailablePaidLounge++;
                RemovedPaidLounge.Add(previouslyAddedPaidLounge);
                PreviouslyAddedPaidLounge.Remove(previouslyAddedPaidLounge);
                RaisePropertyChanged("AddIconTextColor");
            }
        }

        private void addSelectedPaidLounge()
        {
            // Rejects a count of 0, or a count that together with the purchased total exceeds the
            // maximum; e.g. count 2, purchased 1 and maximum 2 give 3 > 2, so nothing is added.
            if (SelectedPaidLoungeCount == 0 || SelectedPaidLoungeCount + PurchasedPaidLounge.Sum(ppc => ppc.PurchasedCount) > SelectedPaidLoungeMaximum)
            {
                return;
            }
            // The same sum is checked against the journey's remaining availability, e.g. 3 > 2
            // available also rejects.
            if (SelectedPaidLoungeCount + PurchasedPaidLounge.Sum(ppc => ppc.PurchasedCount) > ParentJourney.AvailablePaidLounge)
            {
                return;
            }
            var selectedPaidLounge = SelectedPaidLounge.FirstOrDefault(b => b.SsrKey == SelectedPaidLoungeType.SsrKey);
            if (selectedPaidLounge != null)
            {
                // An existing selection of this type only takes the new count. Changing an item's
                // property raises no CollectionChanged, so the handler is called directly with a
                // Replace event whose old item is null and fails the type check there.
                if (selectedPaidLounge.SelectedCount == SelectedPaidLoungeCount)
                {
                    return;
                }

                selectedPaidLounge.SelectedCount = SelectedPaidLoungeCount;
                updateAddedPaidLoungeSection(SelectedPaidLounge, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, selectedPaidLounge, null));
            }
            else
            {
                // A first selection of this type is built from SelectedPaidLoungeType, and the Add
                // fires the handler that creates its section.
                CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));
                
                SelectedPaidLounge.Add(new PaidLoungeSelectionViewModel(SelectedPaidLoungeType)
                {
                    SelectedCount = SelectedPaidLoungeCount
                });
            }
            RaisePropertyChanged("AddIconTextColor");
        }

        /// <summary>
        /// Shared handler for all three sources; sender decides which count on the section is
        /// written. A new item whose SsrCode already has a section overwrites that count and gives
        /// one unit back to the journey counter; for purchased items the value written is the
        /// number of items in PurchasedPaidLounge. Otherwise the item itself becomes the section,
        /// gets a remove command bound to RemovePaidLounge, and takes one unit from the counter.
        /// </summary>
        private void updateAddedPaidLoungeSection(object sender, NotifyCollectionChangedEventArgs args)
        {
            if (args.NewItems != null)
            {
                foreach (var newItem in args.NewItems)
                {
                    if (newItem is PaidLoungeSelectionViewModel PaidLounge)
                    {
                        var paidLoungeViewModel = AddedPaidLoungeSections.FirstOrDefault(b => b.SsrCode == PaidLounge.SsrCode);
                        if (paidLoungeViewModel != null)
                        {
                            ParentJourney.AvailablePaidLounge++;

                            if (sender == SelectedPaidLounge)
                            {
                                paidLoungeViewModel.SelectedCount = PaidLounge.SelectedCount;
                            }
                            else if (sender == PreviouslyAddedPaidLounge)
                            {
                                paidLoungeViewModel.PreviouslyAddedCount = PaidLounge.PreviouslyAddedCount;
                            }
                            else if (sender == PurchasedPaidLounge)
                            {
                                paidLoungeViewModel.PurchasedCount = PurchasedPaidLounge?.Count() ?? 0;
                            }
                        }
                        else
                        {
                            
                            PaidLounge.RemovePaidLoungeCommand = new Command<string>(RemovePaidLounge);
                            AddedPaidLoungeSections.Add(PaidLounge);
                            if (ParentJourney?.AvailablePaidLounge != null)
                            {
                                ParentJourney.AvailablePaidLounge--;
                            }
                        }
                    }
                }
            }

            if (args.OldItems != null)
            {
                foreach (var oldItem in args.OldItems)
                {
                    if (oldItem is PaidLoungeSelectionViewModel PaidLounge)
                    {
                        var paidLoungeViewModel = AddedPaidLoungeSections.FirstOrDefault(b => b.SsrCode == PaidLounge.SsrCode);
                        if (paidLoungeViewModel != null)
                        {
                            if (sender == SelectedPaidLounge)
                            {
                                // If the removed item is itself the section, subtracting its own
                                // count leaves that field at 0, e.g. 2 - 2.
                                paidLoungeViewModel.SelectedCount -= PaidLounge.SelectedCount;
                            }
                            else if (sender == PreviouslyAddedPaidLounge)
                            {
                                paidLoungeViewModel.PreviouslyAddedCount -= PaidLounge.PreviouslyAddedCount;
                            }
                            else if (sender == PurchasedPaidLounge)
                            {
                                paidLoungeViewModel.PurchasedCount -= PaidLounge.PurchasedCount;
                            }

                            // A section whose Count reads 0 is dropped, and the chosen count
                            // restarts at 1.
                            if (paidLoungeViewModel.Count == 0)
                            {
                                SelectedPaidLoungeCount = 1;
                                AddedPaidLoungeSections.Remove(paidLoungeViewModel);
                            }
                        }
                    }
                }
            }

            // Runs after both branches, even when no item matched, so the maximum, price and
            // section visibility are rebuilt from the current sections.
            updateSelectedPaidLoungeMaximum();
            UpdatePrice();
            ShowAddedSection = AddedPaidLoungeSections.Any();
        }

        /// <summary>
        /// Rebuilds the total from zero on each call as the sum of Cost × Count over the sections,
        /// e.g. 25 × 2 + 40 × 1 = 90; a null section list leaves it at zero.
        /// </summary>
        public void UpdatePrice()
        {
            TotalPrice.AmountDecimal = decimal.Zero;

            if (AddedPaidLoungeSections == null)
            {
                return;
            }

            foreach (var PaidLounge in AddedPaidLoungeSections)
            {
                TotalPrice.AmountDecimal += (PaidLounge.Cost * PaidLounge.Count);
            }
        }

        /// <summary>
        /// The maximum for the chosen type is its MaximumCount less the previously added count on
        /// that type's section, floored at 0: 4 - 3 gives 1, while 4 - 5 gives 0. The current count
        /// is clamped down to this maximum, so a maximum of 0 sets the count to 0 and the add
        /// command then refuses. With no type chosen, nothing changes.
        /// </summary>
        private void updateSelectedPaidLoungeMaximum()
        {
            if (SelectedPaidLoungeType != null)
            {
                var selectedPaidLounge = SelectedPaidLoungeType.MaximumCount;
                var addedPaidLounge    = AddedPaidLoungeSections.FirstOrDefault(b => b.SsrCode == SelectedPaidLoungeType.SsrCode);
                if (addedPaidLounge != null)
                {
                    selectedPaidLounge -= addedPaidLounge.PreviouslyAddedCount;
                }
                if (selectedPaidLounge < 0)
                {
                    selectedPaidLounge = 0;
                }

                SelectedPaidLoungeMaximum = selectedPaidLounge;
                if (SelectedPaidLoungeCount > SelectedPaidLoungeMaximum)
                {
                    SelectedPaidLoungeCount = SelectedPaidLoungeMaximum;
                }
            }
        }

    }
}
