/*
 * Tracks, for one passenger on one journey, the items of each type that are newly selected
 * (SelectedPB), previously added (PreviouslyAddedPB) and purchased (PurchasedPB). It merges all
 * three into AddedPBSections, matching entries by SsrCode, and keeps a running total price. The
 * constructors create these collections and, by default, hook updateAddedPBSection to their
 * CollectionChanged events. As a result, every add or remove updates the merged list, the
 * selection maximum, the price and ShowAddedSection. addSelectedPB, reached through
 * AddSelectedPBCommand, and RemovePB, bound to each merged entry, are the user entry points, and
 * both adjust the shared ParentJourney.AvailablePB counter.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Plugin.Vibrate;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class PassengerPBViewModel : Prism.Mvvm.BindableBase
    {
        #region Private

        private bool _purchasedPBs;
        private List<PBSelectionViewModel> _avaiablePB;
        private ObservableCollection<PBSelectionViewModel> _selectedPB;
        private ObservableCollection<PBSelectionViewModel> _purchasedPB;
        private readonly IClassMapping _dataMapper;
        private bool _showAddedSection;
        private PriceComponentViewModel _totalPrice;
        private ObservableCollection<PBSelectionViewModel> _addedPB;
        private ObservableCollection<PBSelectionViewModel> _previouslyAddedPB;
        private PBSelectionViewModel _selectedPBType;
        private int _selectedPBCount;
        private int _selectedPBMaximum;
        private List<PBSelectionViewModel> _removedPB;
        private bool _hasAvailablePB;

        #endregion Private

        #region Public

        public string ArrivalStation { get { return ParentJourney?.ArrivalStation; } }
        public string DepartureStation { get { return ParentJourney?.DepartureStation; } }

        /// <summary>
        /// Turns the title key into its display description through the resource manager, unlike
        /// PassengerName, which joins the raw Title; both return an empty string when Name is null.
        /// </summary>
        public string FullNameWithTitle
        {
            get
            {
                if (Name == null) return String.Empty;

                return
                ResourcesManager.Instance.GetTitleDescriptionFromTitleKey(Name.Title)
                + " " + Name.First + " " + Name.Last;
            }
        }

        public NameViewModel Name { get; set; }

        /// <summary>
        /// BrandSecondary only when nothing is previously added or purchased and the first selected
        /// entry already has the current SelectedPBCount, so adding again would change nothing.
        /// With an empty SelectedPB the lifted comparison of null to an int is false, giving
        /// BrandPrimary. No change notice fires on its own, so callers raise it after each
        /// selection change.
        /// </summary>
        public Color AddIconTextColor
        {
            get
            {
                return (PreviouslyAddedPB.FirstOrDefault() == null
                && PurchasedPB.FirstOrDefault() == null
                && SelectedPB?.FirstOrDefault()?.SelectedCount == SelectedPBCount)
                ? (Color)Application.Current.Resources["BrandSecondary"] : (Color)Application.Current.Resources["BrandPrimary"];
            }
        }

        public int SelectedPBCount { get { return _selectedPBCount; } set { SetProperty(ref _selectedPBCount, value); } }
        public ObservableCollection<PBSelectionViewModel> AddedPBSections { get { return _addedPB; } set { SetProperty(ref _addedPB, value); } }

        public List<PBSelectionViewModel> AvailablePB
        {
            get
            { return _avaiablePB; }
            set
            {
                // The callback runs only when the list instance changes. Selecting its first entry
                // cascades through SelectedPBType's setter, and an empty list sets the type to
                // null.
                SetProperty(ref _avaiablePB, value, () =>
                {
                    if (value != null)
                    {
                        SelectedPBType = value.FirstOrDefault();
                    }
                });
            }
        }

        public PBSelectionViewModel SelectedPBType
        {
            get
            { return _selectedPBType; }
            set
            {
                // The count is reset to 1 before the maximum is recomputed, so
                // updateSelectedPBMaximum can still clamp it down, for example to 0 when that
                // type's allowance is already used up.
                SetProperty(ref _selectedPBType, value, () =>
                {
                    SelectedPBCount = 1;

                    updateSelectedPBMaximum();
                });
            }
        }
        public PassengerPBJourneyViewModel ParentJourney { get; set; }

        public string PassengerKey { get; set; }

        public ObservableCollection<PBSelectionViewModel> SelectedPB
        {
            get
            { return _selectedPB; }
            set
            { SetProperty(ref _selectedPB, value); }
        }
        private bool HasPurchasedPB { get { return _purchasedPBs; } set { SetProperty(ref _purchasedPBs, value); } }
        public bool ShowAddedSection { get { return _showAddedSection; } set { SetProperty(ref _showAddedSection, value); } }

        public string PassengerName
        {
            get
            {
                if (Name == null) return String.Empty;

                return Name.Title + " " + Name.First + " " + Name.Last;
            }
        }

        public ObservableCollection<PBSelectionViewModel> PurchasedPB
        {
            get { return _purchasedPB; }
            set
            { SetProperty(ref _purchasedPB, value); }
        }

        public Command AddSelectedPBCommand { get; set; }

        public ObservableCollection<PBSelectionViewModel> PreviouslyAddedPB
        {
            get
            { return _previouslyAddedPB; }
            // Only replacing the whole collection recomputes the maximum here; changes to its
            // items reach updateSelectedPBMaximum through the CollectionChanged handler instead.
            set
            { SetProperty(ref _previouslyAddedPB, value, updateSelectedPBMaximum); }
        }

        public int SelectedPBMaximum { get { return _selectedPBMaximum; } set { SetProperty(ref _selectedPBMaximum, value); } }
        public string SubHeaderLabelText { get; set; }

        public PriceComponentViewModel TotalPrice
        {
            get { return _totalPrice; }
            set
            { SetProperty(ref _totalPrice, value); }
        }
        public List<PBSelectionViewModel> RemovedPB { get { return _removedPB; } set { SetProperty(ref _removedPB, value); } }

        #endregion Public

        #region Constructors

        /// <summary>
        /// The collections must exist before the handlers are attached. The currency is read from
        /// the booking's price summary once, at construction. Passing false leaves AddedPBSections,
        /// the price and the maximum untouched by later collection changes.
        /// </summary>
        public PassengerPBViewModel(bool subscribeToCollectionChangedEvents = true)
        {
            _dataMapper = DependencyService.Get<IClassMapping>(DependencyFetchTarget.GlobalInstance);

            AddedPBSections = new ObservableCollection<PBSelectionViewModel>();
            PreviouslyAddedPB = new ObservableCollection<PBSelectionViewModel>();
            PurchasedPB = new ObservableCollection<PBSelectionViewModel>();
            RemovedPB = new List<PBSelectionViewModel>();
            SelectedPB = new ObservableCollection<PBSelectionViewModel>();

            AddSelectedPBCommand = new Command(addSelectedPB);

            TotalPrice = new PriceComponentViewModel
            {
                CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                ShowDecimalBelowCurrencyCode = true
            };
            if (subscribeToCollectionChangedEvents)
            {
                PurchasedPB.CollectionChanged += updateAddedPBSection;
                PreviouslyAddedPB.CollectionChanged += updateAddedPBSection;
                SelectedPB.CollectionChanged += updateAddedPBSection;
            }
        }

        /// <summary>
        /// Chains to the other constructor first so that _dataMapper is available to map
        /// passenger.Name. With a null passenger, Name and PassengerKey stay null and both name
        /// properties return empty strings.
        /// </summary>
        public PassengerPBViewModel(
            PassengerPBJourneyViewModel passengerPBJourney = null,
            Passenger passenger = null,
            bool subscribeToCollectionChangedEvents = true
            ) : this(subscribeToCollectionChangedEvents)
        {
            ParentJourney = passengerPBJourney;
            if (passenger != null)
            {
                NameViewModel nameModel = _dataMapper.Map<NameViewModel>(passenger.Name);
                Name = nameModel;
                PassengerKey = passenger.PassengerKey;
            }
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Searches both SelectedPB and PreviouslyAddedPB by SsrKey, so one call can remove a match
        /// from each. A previously added entry is removed only when CanBeRemoved is true, and it is
        /// then kept in RemovedPB. ParentJourney must be set. Each removal gives one back to
        /// ParentJourney.AvailablePB before Remove triggers the OldItems branch of
        /// updateAddedPBSection.
        /// </summary>
        public void RemovePB(string ssrKey)
        {
            PBSelectionViewModel removalPBSvm = SelectedPB.FirstOrDefault(b => b.SsrKey == ssrKey);
            if (removalPBSvm != null)
            {
                var vibrationDuration = TimeSpan.FromMilliseconds(70);
                CrossVibrate.Current.Vibration(vibrationDuration);

                ParentJourney.AvailablePB++;

                SelectedPB.Remove(removalPBSvm);
                RaisePropertyChanged(nameof(AddIconTextColor));
            }

            PBSelectionViewModel removedPBSvm = PreviouslyAddedPB.FirstOrDefault(b => b.SsrKey == ssrKey);
            if (removedPBSvm?.CanBeRemoved == true)
            {
                var vibrationDuration = TimeSpan.FromMilliseconds(70);
                CrossVibrate.Current.Vibration(vibrationDuration);

                ParentJourney.AvailablePB++;

                RemovedPB.Add(removedPBSvm);
                PreviouslyAddedPB.Remove(removedPBSvm);
                RaisePropertyChanged(nameof(AddIconTextColor));
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Rejects a zero count, and any count that, added to the summed PurchasedCount, exceeds
        /// SelectedPBMaximum or ParentJourney.AvailablePB. Example: a count of 2 with 1 purchased
        /// and a maximum of 3 passes, since 3 &gt; 3 is false.
        /// </summary>
        private void addSelectedPB()
        {
            if (SelectedPBCount == 0
                || SelectedPBCount + PurchasedPB.Sum(ppc => ppc.PurchasedCount) > SelectedPBMaximum) return;
            if (SelectedPBCount + PurchasedPB.Sum(ppc => ppc.PurchasedCount) > ParentJourney.AvailablePB) return;

            // Matches by SsrKey, while the merged list is keyed by SsrCode.
            PBSelectionViewModel existingSelectedPB = SelectedPB.FirstOrDefault(b => b.SsrKey == SelectedPBType.SsrKey);
            if (existingSelectedPB != null)
            {
                // Re-adding the same count is a no-op, so no event or vibration occurs.
                if (existingSelectedPB.SelectedCount == SelectedPBCount) return;

                existingSelectedPB.SelectedCount = SelectedPBCount;

                // Changing a property raises no CollectionChanged, so the handler is called
                // directly. A Replace with the item as new and null as old runs only the NewItems
                // branch.
                updateAddedPBSection(
                    SelectedPB,
                    new NotifyCollectionChangedEventArgs(
                        NotifyCollectionChangedAction.Replace,
                        existingSelectedPB,
                        null));
            }
            else
            {
                var vibrationDuration = TimeSpan.FromMilliseconds(70);
                CrossVibrate.Current.Vibration(vibrationDuration);

                // Adds a new instance built from SelectedPBType rather than the type entry itself,
                // so its SelectedCount does not alter the entry in AvailablePB.
                SelectedPB.Add(new PBSelectionViewModel(SelectedPBType)
                {
                    SelectedCount = SelectedPBCount
                });
            }

            RaisePropertyChanged(nameof(AddIconTextColor));
        }

        /// <summary>
        /// Handles every change to the three source collections. For a new SsrCode, the incoming
        /// instance itself joins AddedPBSections, gets a RemovePBCommand bound to RemovePB, and
        /// decrements AvailablePB. For a known code, the counter matching the sender is copied onto
        /// the existing entry and AvailablePB is incremented.
        /// </summary>
        private void updateAddedPBSection(object sender, NotifyCollectionChangedEventArgs args)
        {
            if (args.NewItems != null)
            {
                foreach (var item in args.NewItems)
                {
                    PBSelectionViewModel PB = item as PBSelectionViewModel;
                    if (PB is null) continue;

                    PBSelectionViewModel existingPB = AddedPBSections.FirstOrDefault(b => b.SsrCode == PB.SsrCode);
                    if (existingPB != null)
                    {
                        ParentJourney.AvailablePB++;

                        if (sender == SelectedPB)
                        {
                            existingPB.SelectedCount = PB.SelectedCount;
                        }
                        else if (sender == PreviouslyAddedPB)
                        {
                            existingPB.PreviouslyAddedCount = PB.PreviouslyAddedCount;
                        }
                        else if (sender == PurchasedPB)
                        {
                            // For purchases, the number of items in PurchasedPB is stored, not the
                            // item's own PurchasedCount.
                            existingPB.PurchasedCount = PurchasedPB?.Count() ?? 0;
                        }
                    }
                    else
                    {
                        PB.RemovePBCommand = new Command<string>(RemovePB);
                        AddedPBSections.Add(PB);

                        if (ParentJourney?.AvailablePB != null)
                        {
                            ParentJourney.AvailablePB--;
                        }
                    }
                }
            }
            // Subtracts the removed item's counter, chosen by sender, from the merged entry with
            // the same SsrCode. When that entry's Count reaches 0 it is dropped and
            // SelectedPBCount returns to 1.
            if (args.OldItems != null)
            {
                foreach (var item in args.OldItems)
                {
                    PBSelectionViewModel PB = item as PBSelectionViewModel;
                    if (PB is null) continue;

                    PBSelectionViewModel existingPB = AddedPBSections.FirstOrDefault(b => b.SsrCode == PB.SsrCode);
                    if (existingPB != null)
                    {
                        if (sender == SelectedPB)
                        {
                            existingPB.SelectedCount -= PB.SelectedCount;
                        }
                        else if (sender == PreviouslyAddedPB)
                        {
                            existingPB.PreviouslyAddedCount -= PB.PreviouslyAddedCount;
                        }
                        else if (sender == PurchasedPB)
                        {
                            existingPB.PurchasedCount -= PB.PurchasedCount;
                        }

                        if (existingPB.Count == 0)
                        {
                            SelectedPBCount = 1;
                            AddedPBSections.Remove(existingPB);
                        }
                    }
                }
            }
            // Runs after every add, remove or replace, so the maximum, the price and the section
            // visibility always follow the merged list.
            updateSelectedPBMaximum();
            UpdatePrice();
            ShowAddedSection = AddedPBSections.Any();
        }

        /// <summary>
        /// Resets to zero and then sums Cost times Count over the merged entries. Example: an entry
        /// costing 10 with Count 2 plus one costing 5 with Count 1 gives 25. A null list leaves the
        /// total at zero.
        /// </summary>
        public void UpdatePrice()
        {
            TotalPrice.AmountDecimal = decimal.Zero;
            if (AddedPBSections == null) return;

            foreach (PBSelectionViewModel addedPb in AddedPBSections)
            {
                TotalPrice.AmountDecimal += (addedPb.Cost * addedPb.Count);
            }
        }

        /// <summary>
        /// Starts from the selected type's MaximumCount and subtracts the PreviouslyAddedCount of
        /// the merged entry with the same SsrCode, floored at 0, then lowers SelectedPBCount to
        /// fit. Example: a maximum of 3 with 2 previously added allows 1. With 4 previously added,
        /// -1 becomes 0 and the count drops to 0, which addSelectedPB then rejects. Nothing happens
        /// while no type is selected.
        /// </summary>
        private void updateSelectedPBMaximum()
        {
            if (SelectedPBType != null)
            {
                var selectedPBMaximum = SelectedPBType.MaximumCount;
                PBSelectionViewModel addedPB = AddedPBSections.FirstOrDefault(b => b.SsrCode == SelectedPBType.SsrCode);

                if (addedPB != null)
                {
                    selectedPBMaximum -= addedPB.PreviouslyAddedCount;
                }

                SelectedPBMaximum = selectedPBMaximum < 0 ? 0 : selectedPBMaximum;
                if (SelectedPBCount > SelectedPBMaximum) SelectedPBCount = SelectedPBMaximum;
            }
        }

        #endregion Private Methods
    }
}
