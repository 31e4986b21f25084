/*
 * Holds one passenger's meal choices for one flight segment. It tracks the meal type currently
 * offered with its count and maximum, the meals picked in this session (SelectedMeals) and the
 * meals already on the booking (PreviouslyAddedMeals). It also keeps a list merged by SSR code
 * (AddedSectionMeals), which the added section and the price are built from. Every change to the
 * two source collections goes through updateAddedSectionMeals, which merges entries by code,
 * recomputes the maximum and the price, and shows or hides the added section. addSelectedMeals
 * adds or resizes a SelectedMeals entry. RemoveMeals strips removable entries from all three
 * collections and records them in RemovedMeals and in GoAncillaryManager.Instance.RemovedSSR.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.ViewModels.Managers;
using Plugin.Vibrate;
using Prism.Events;
using Prism.Mvvm;
using Xamarin.Forms;
using BookingManager = MelnoRia.Services.DllCode.MobileViewModels.Services.Managers.BookingManager;

#endregion Using Directives

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class PassengerMealsViewModel : BindableBase
    {
        #region Class Variables

        #region Constants

        #endregion Constants

        #region Private

        //Services
        private readonly IClassMapping _dataMapper;

        #endregion Private

        #region Protected

        #endregion Protected

        #region Public

        #endregion Public

        #endregion Class Variables

        #region Custom Properties

        #region Public

        /// <summary>
        /// Mapped from the passenger's name by the injected class mapper and read by
        /// FullNameWithTitle.
        /// </summary>
        public NameViewModel Name { get; set; }
        public PassengerMealsSegmentViewModel ParentSegment { get; set; }
        public string PassengerKey { get; set; }
        public string LegKey { get; set; }
        public Command AddSelectedMealsCommand { get; set; }

        /// <summary>
        /// Both station properties are null when no parent segment is set, and the manager lookups
        /// below pass them on as they are.
        /// </summary>
        public string ArrivalStation => ParentSegment?.ArrivalStation;
        public string DepartureStation => ParentSegment?.DepartureStation;

        public string FullNameWithTitle
        {
            get
            {
                // Without a name the label is empty. Otherwise it is the title's description,
                // first name and last name joined by single spaces, so missing parts leave extra
                // spaces.
                if (Name == null) return string.Empty;
                return ResourcesManager.Instance.GetTitleDescriptionFromTitleKey(Name.Title) + " " + Name.First + " " + Name.Last;
            }
        }

        public string SubHeaderLabelText { get; set; }

        private bool _canAddMeal;
        public bool CanAddMeal
        {
            get => _canAddMeal;
            set => SetProperty(ref _canAddMeal, value);
        }

        /// <summary>
        /// Has no backing field and no change notification of its own, so every place that sets
        /// CanAddMeal must also raise AddIconTextColor for the colour to follow.
        /// </summary>
        public Color AddIconTextColor
        {
            get => CanAddMeal ? (Color)Application.Current.Resources["BrandPrimary"] :
                (Color)Application.Current.Resources["BrandSecondary"];
        }

        private int _selectedMealsCount;
        public int SelectedMealsCount
        {
            get => _selectedMealsCount;
            set => SetProperty(ref _selectedMealsCount, value);
        }

        /// <summary>
        /// The most the stepper may currently select: the selected type's MaximumCount minus its
        /// previously added count, never below 0, and 0 while adding is disabled.
        /// </summary>
        private int _selectedMealsMaximum;
        public int SelectedMealsMaximum
        {
            get => _selectedMealsMaximum;
            set => SetProperty(ref _selectedMealsMaximum, value);
        }


        private bool _showAddedSection;
        public bool ShowAddedSection
        {
            get => _showAddedSection;
            set => SetProperty(ref _showAddedSection, value);
        }

        private ObservableCollection<MealsSelectionViewModel> _addedSectionMeals;
        public ObservableCollection<MealsSelectionViewModel> AddedSectionMeals
        {
            get => _addedSectionMeals;
            set => SetProperty(ref _addedSectionMeals, value);
        }

        private ObservableCollection<MealsSelectionViewModel> _previouslyAddedMeals;
        public ObservableCollection<MealsSelectionViewModel> PreviouslyAddedMeals
        {
            get => _previouslyAddedMeals;
            // Assigning a new collection recomputes the maximum through the SetProperty callback.
            // That callback runs only when the reference actually changes.
            set => SetProperty(ref _previouslyAddedMeals, value, updateSelectedMealsMaximum);
        }

        private MealsSelectionViewModel _selectedMealsType;
        public MealsSelectionViewModel SelectedMealsType
        {
            get => _selectedMealsType;
            // Choosing a different meal type resets the count to 1 and re-enables adding. The
            // maximum recomputation then may clamp the count or disable adding again for a type
            // that is already full.
            set => SetProperty(ref _selectedMealsType, value, () =>
            {
                SelectedMealsCount = 1;
                CanAddMeal = true;
                RaisePropertyChanged(nameof(AddIconTextColor));
                updateSelectedMealsMaximum();
            });
        }

        private List<MealsSelectionViewModel> _availableMeals;
        public List<MealsSelectionViewModel> AvailableMeals
        {
            get => _availableMeals;
            set => SetProperty(ref _availableMeals, value, () =>
            {
                // Assigning a list preselects its first entry, and a null or empty list clears the
                // selection. If that first entry is already selected, the type callback does not
                // run again.
                SelectedMealsType = value?.FirstOrDefault();
            });
        }

        private ObservableCollection<MealsSelectionViewModel> _purchasedMeals;
        public ObservableCollection<MealsSelectionViewModel> PurchasedMeals
        {
            get => _purchasedMeals;
            set => SetProperty(ref _purchasedMeals, value);
        }

        /// <summary>
        /// Previously added meals taken off in this session. The code shown only ever appends to
        /// it, and RemoveMeals scans it to decide whether to re-enable adding.
        /// </summary>
        private List<MealsSelectionViewModel> _removedMeals;
        public List<MealsSelectionViewModel> RemovedMeals
        {
            get => _removedMeals;
            set => SetProperty(ref _removedMeals, value);
        }

        private ObservableCollection<MealsSelectionViewModel> _selectedMeals;
        public ObservableCollection<MealsSelectionViewModel> SelectedMeals
        {
            get => _selectedMeals;
            set => SetProperty(ref _selectedMeals, value);
        }

        private PriceComponentViewModel _totalPrice;
        public PriceComponentViewModel TotalPrice
        {
            get => _totalPrice;
            set => SetProperty(ref _totalPrice, value);
        }

        #endregion Public

        #endregion Custom Properties

        #region Constructor

        /// <summary>
        /// The constructor resolves the mapper through DependencyService and needs
        /// BookingManager.Instance.PriceSummary, because the total price takes the booking currency
        /// from it.
        /// </summary>
        public PassengerMealsViewModel(bool subscribeToCollectionChangedEvents = true)
        {
            //Injection
            _dataMapper = DependencyService.Get<IClassMapping>();

            AddedSectionMeals = new ObservableCollection<MealsSelectionViewModel>();
            PreviouslyAddedMeals = new ObservableCollection<MealsSelectionViewModel>();
            PurchasedMeals = new ObservableCollection<MealsSelectionViewModel>();
            RemovedMeals = new List<MealsSelectionViewModel>();
            SelectedMeals = new ObservableCollection<MealsSelectionViewModel>();
            AddSelectedMealsCommand = new Command(addSelectedMeals);
            TotalPrice = new PriceComponentViewModel
            {
                CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
                ShowDecimalBelowCurrencyCode = true,
            };

            // With false, the two source collections stay unlinked. Items added to or removed from
            // them then never reach AddedSectionMeals, the price or ShowAddedSection.
            if (subscribeToCollectionChangedEvents)
            {
                PreviouslyAddedMeals.CollectionChanged += updateAddedSectionMeals;
                SelectedMeals.CollectionChanged += updateAddedSectionMeals;
            }
        }

        /// <summary>
        /// Chains to the basic constructor first, so the collections and the mapper exist before
        /// the name is mapped. A null passenger leaves PassengerKey null.
        /// </summary>
        public PassengerMealsViewModel(PassengerMealsSegmentViewModel passengerMealsSegment = null, Passenger passenger = null, bool subscribeToCollectionChangedEvents = true) : this(subscribeToCollectionChangedEvents)
        {
            //Parent
            ParentSegment = passengerMealsSegment;

            Name = _dataMapper.Map<NameViewModel>(passenger?.Name);
            PassengerKey = passenger?.PassengerKey;
        }

        #endregion Constructor

        #region Helper Methods


        #region Public

        /// <summary>
        /// Bound per merged entry as its RemoveMealsCommand. It removes every removable entry with
        /// the given SSR code from the selected, merged and previously added collections, then
        /// reprices and may re-enable adding.
        /// </summary>
        public void RemoveMeals(string ssrCode)
        {
            // A code found in either GoSsrService bundle list is never removed while the segment
            // index lookup returns 0, which matches the CanBeRemoved lock set in the handler.
            if (GoAncillaryManager.Instance.GetIndexBySegmentOrLeg(ParentSegment?.ArrivalStation, ParentSegment?.DepartureStation) == 0
                && (GoSsrService.BundleLegSsrs.Any(s => s.Value.Contains(ssrCode)) || GoSsrService.BundleLegSsrsWithin12Hours.Any(s => s.Value.Contains(ssrCode))))
            {
                return;
            }
            // Filtering into a list first is required, because removing from an
            // ObservableCollection while enumerating a live query over it throws. Each removal
            // fires the collection handler, which lowers the merged entry's SelectedCount.
            var _selectedMealsByCode = SelectedMeals.Where(m => m.SsrCode == ssrCode && m.CanBeRemoved).ToList();
            if (_selectedMealsByCode.Any())
            {
                CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));

                foreach (var meal in _selectedMealsByCode)
                {
                    GoAncillaryManager.Instance.RemovedSSR.Add(meal.SsrCode);
                    SelectedMeals.Remove(meal);
                }
            }

            // The handler may already have dropped this merged entry once its Count reached zero,
            // in which case this query finds nothing to remove.
            var _addedSectionMealsByCode = AddedSectionMeals.Where(m => m.SsrCode == ssrCode && m.CanBeRemoved).ToList();
            if (_addedSectionMealsByCode.Any())
            {
                CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));

                foreach (var meal in _addedSectionMealsByCode)
                {
                    GoAncillaryManager.Instance.RemovedSSR.Add(meal.SsrCode);
                    AddedSectionMeals.Remove(meal);
                }
            }

            var _previouslyAddedMealsByCode = PreviouslyAddedMeals.Where(m => m.SsrCode == ssrCode && m.CanBeRemoved).ToList();
            if (_previouslyAddedMealsByCode.Any())
            {
                if (isCheckInOrManageFlow())
                {
                    // Only unpaid extras are removed. For example, three previously added entries
                    // with this code and two purchased give 3 - 2 = 1, so only the first entry
                    // goes; a result of zero or less removes nothing.
                    var _mealCountToBeDeleted = _previouslyAddedMealsByCode.Count - GoAncillaryManager.Instance.
                        GetPurchasedMealsList(PassengerKey, ParentSegment?.ArrivalStation, ParentSegment?.DepartureStation, ParentSegment?.MarketInfo?.DepartureDate, false)
                        .Count(m => m.SsrCode == ssrCode);

                    for (var i = 0; i < _mealCountToBeDeleted; i++)
                    {
                        RemovedMeals.Add(_previouslyAddedMealsByCode[i]);
                        PreviouslyAddedMeals.Remove(_previouslyAddedMealsByCode[i]);
                    }
                }
                else
                {
                    // Outside those flows, every removable previously added entry with this code
                    // is removed and recorded, with one vibration per entry.
                    foreach (var meal in _previouslyAddedMealsByCode)
                    {
                        RemovedMeals.Add(meal);
                        PreviouslyAddedMeals.Remove(meal);
                        CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));
                    }
                }
            }

            // Runs after all three removals so the total reflects the final merged list.
            UpdatePrice();

            //Re-enabling the add Meal button for the selected meal type if it was removed
            foreach (var m in RemovedMeals)
            {
                // Any removed entry with the current SSR code re-enables adding and restores the
                // count and maximum from that meal type's own values. Nothing is restored when no
                // meal type is selected.
                if (SelectedMealsType != null && SelectedMealsType.SsrCode == m.SsrCode)
                {
                    CanAddMeal = true;
                    RaisePropertyChanged(nameof(AddIconTextColor));
                    SelectedMealsCount = SelectedMealsType.SelectedCount;
                    SelectedMealsMaximum = SelectedMealsType.MaximumCount;
                }
            }
        }

        /// <summary>
        /// Sums Cost times Count over the merged list. In the ChangeSeats or UpdateContact flows it
        /// then subtracts what was already paid. For example, entries of 10×2 and 5×1 give 25, and
        /// one purchased meal at 10 with PurchasedCount 1 leaves 15.
        /// </summary>
        public void UpdatePrice()
        {
            TotalPrice.AmountDecimal = 0;
            // The total is zeroed before the null check, so a missing list shows a price of 0
            // rather than a stale amount.
            if (AddedSectionMeals == null) return;

            foreach (var meals in AddedSectionMeals)
            {
                TotalPrice.AmountDecimal += meals.Cost * meals.Count;
            }

            if (isCheckInOrManageFlow())
            {
                var _purchasedMeals = GoAncillaryManager.Instance.
                    GetPurchasedMealsList(PassengerKey, ParentSegment?.ArrivalStation, ParentSegment?.DepartureStation, ParentSegment?.MarketInfo?.DepartureDate, false);

                foreach (var meal in _purchasedMeals)
                {
                    TotalPrice.AmountDecimal -= meal.Cost * meal.PurchasedCount;
                }
            }
        }

        #endregion Public

        #region Private

        /// <summary>
        /// Subscribed to both SelectedMeals and PreviouslyAddedMeals. The sender decides whether
        /// SelectedCount or PreviouslyAddedCount of the merged entry is adjusted, so the two
        /// sources stay counted apart within one entry per SSR code.
        /// </summary>
        private void updateAddedSectionMeals(object sender, NotifyCollectionChangedEventArgs args)
        {
            //Update added section
            if (args.NewItems != null)
            {
                foreach (var item in args.NewItems)
                {
                    var meals = item as MealsSelectionViewModel;
                    if (item != null)
                    {
                        {
                            // Merges by SSR code: a second item with an existing code only changes
                            // that entry's counts, and no new row is added.
                            var _addedMeals = AddedSectionMeals.FirstOrDefault(m => m.SsrCode == meals.SsrCode);
                            if (_addedMeals != null)
                            {
                                _addedMeals.CanBeRemoved = true;
                                if (sender == SelectedMeals)
                                {
                                    _addedMeals.SelectedCount += meals.SelectedCount;
                                }
                                else
                                {
                                    _addedMeals.PreviouslyAddedCount += meals.PreviouslyAddedCount;

                                    // When the previously added count for the currently selected
                                    // type reaches its MaximumCount, adding is disabled. This line
                                    // reads SelectedMealsType without a null check, so a type must
                                    // already be selected when previously added meals arrive.
                                    if (_addedMeals.PreviouslyAddedCount == SelectedMealsType.MaximumCount
                                    && _addedMeals.SsrCode == SelectedMealsType.SsrCode)
                                    {
                                        disableAddButton();
                                    }
                                }
                            }
                            else
                            {
                                // The first item for a code becomes the merged entry itself, so
                                // later merges change the counts on that same object. Its remove
                                // command is wired to RemoveMeals.
                                meals.RemoveMealsCommand = new Command<string>(RemoveMeals);
                                AddedSectionMeals.Add(meals);
                            }

                            // Meals included in a bundle are locked against removal under the same
                            // index-0 condition that RemoveMeals checks.
                            if (GoAncillaryManager.Instance.GetIndexBySegmentOrLeg(ParentSegment?.ArrivalStation, ParentSegment?.DepartureStation) == 0
                                && (GoSsrService.BundleLegSsrs.Any(s => s.Value.Contains(meals.SsrCode))
                                    || GoSsrService.BundleLegSsrsWithin12Hours.Any(s => s.Value.Contains(meals.SsrCode))))
                            {
                                var _addedMeal = AddedSectionMeals.FirstOrDefault(s => s.SsrCode == meals.SsrCode);
                                _addedMeal.CanBeRemoved = false;
                            }

                            // In the ChangeSeats or UpdateContact flows, an entry whose previously
                            // added count equals the number already purchased is locked, so paid
                            // meals cannot be removed.
                            if (isCheckInOrManageFlow())
                            {
                                var _previousCount = GoAncillaryManager.Instance.GetPurchasedMealsList(PassengerKey,
                                    ParentSegment?.ArrivalStation,
                                    ParentSegment?.DepartureStation,
                                    ParentSegment?.MarketInfo?.DepartureDate, false).Count(s => s.SsrCode == meals.SsrCode);
                                var _meals = AddedSectionMeals.FirstOrDefault(s => s.SsrCode == meals.SsrCode);
                                if (_meals.PreviouslyAddedCount == _previousCount)
                                {
                                    _meals.CanBeRemoved = false;
                                }
                            }
                        }
                    }
                }
            }

            //Update added section
            if (args.OldItems != null)
            {
                // Reverses the additions for removed items, matched to the merged entry by SSR
                // code.
                foreach (var item in args.OldItems)
                {
                    var meals = item as MealsSelectionViewModel;
                    if (item != null)
                    {
                        {
                            var _addedMeals = AddedSectionMeals.FirstOrDefault(m => m.SsrCode == meals.SsrCode);
                            if (_addedMeals != null)
                            {
                                //Removing meals
                                if (sender == SelectedMeals)
                                {
                                    _addedMeals.SelectedCount -= meals.SelectedCount;
                                }
                                else
                                {
                                    // In those flows, a code that still has purchases is reset to
                                    // the purchased count instead of being decremented. This keeps
                                    // the merged entry from falling below what was paid.
                                    if (isCheckInOrManageFlow())
                                    {
                                        var mealsList = GoAncillaryManager.Instance.GetPurchasedMealsList(PassengerKey,
                                            ParentSegment?.ArrivalStation,
                                            ParentSegment?.DepartureStation,
                                            ParentSegment?.MarketInfo?.DepartureDate, false);
                                        if (mealsList.Any(m => m.SsrCode == meals.SsrCode))
                                        {
                                            _addedMeals.PreviouslyAddedCount = mealsList.Count(m => m.SsrCode == meals.SsrCode);
                                        }
                                        else
                                        {
                                            _addedMeals.PreviouslyAddedCount -= meals.PreviouslyAddedCount;
                                        }
                                    }
                                    else
                                    {
                                        _addedMeals.PreviouslyAddedCount -= meals.PreviouslyAddedCount;
                                    }
                                }
                                // An entry left with nothing is dropped from the merged list, and
                                // the stepper goes back to 1.
                                if (_addedMeals.Count == 0)
                                {
                                    SelectedMealsCount = 1;
                                    AddedSectionMeals.Remove(_addedMeals);
                                }
                                // After a removal, any merged entry still present for the code is
                                // marked not removable, and adding is re-enabled.
                                var _mealsToUpdate = AddedSectionMeals.FirstOrDefault(s => s.SsrCode == meals.SsrCode);
                                if (_mealsToUpdate != null)
                                {
                                    _mealsToUpdate.CanBeRemoved = false;
                                }
                                CanAddMeal = true;
                                RaisePropertyChanged(nameof(AddIconTextColor));
                            }
                        }
                    }
                }
            }
            // Runs after both passes so the maximum, the price and the visibility of the added
            // section reflect the final merged list.
            updateSelectedMealsMaximum();
            UpdatePrice();
            ShowAddedSection = AddedSectionMeals.Any();
        }

        /// <summary>
        /// Runs from AddSelectedMealsCommand. The guard ignores a count of zero, a count above the
        /// maximum and a disabled add button.
        /// </summary>
        public void addSelectedMeals()
        {
            if (SelectedMealsCount == 0 || SelectedMealsCount > SelectedMealsMaximum || CanAddMeal == false)
            {
                return;
            }

            //Update slected section
            var _selectedMeals = SelectedMeals.FirstOrDefault(m => m.SsrCode == SelectedMealsType.SsrCode);
            if (_selectedMeals != null)
            {
                // An existing selection is overwritten with the stepper value, not added to, so an
                // unchanged count is a no-op. Changing an item's property raises no
                // CollectionChanged, so in the flows the merged entry is updated here directly and
                // the price is recomputed.
                if (_selectedMeals.SelectedCount == SelectedMealsCount)
                {
                    return;
                }

                _selectedMeals.SelectedCount = SelectedMealsCount;
                if (isCheckInOrManageFlow())
                {
                    CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));

                    var _addedMeals = AddedSectionMeals.FirstOrDefault(m => m.SsrCode == SelectedMealsType.SsrCode);
                    _addedMeals.SelectedCount = SelectedMealsCount;
                }

                UpdatePrice();
            }
            else
            {
                CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));
                // A new selection is built from SelectedMealsType. Adding it fires the collection
                // handler, which merges it into AddedSectionMeals and reprices.
                SelectedMeals.Add(new MealsSelectionViewModel(SelectedMealsType)
                {
                    SelectedCount = SelectedMealsCount,
                });
            }

            // Newly chosen meals are removable, which lifts any lock the handler placed on the
            // merged entry for this code.
            foreach (var _meals in AddedSectionMeals.Where(s => s.SsrCode == SelectedMealsType.SsrCode))
            {
                _meals.CanBeRemoved = true;
            }

            // Reaching the maximum disables adding. For example, with a maximum of 2 and a count
            // of 2, CanAddMeal becomes false and both count and maximum drop to 0.
            if (SelectedMealsCount >= SelectedMealsMaximum)
            {
                disableAddButton();
            }
        }

        /// <summary>
        /// Example: MaximumCount 3 and a merged entry with PreviouslyAddedCount 1 give a maximum of
        /// 2, and a count of 3 is clamped to 2. If the merged Count already equals 3, adding is
        /// disabled first, but the maximum is still set to 2 afterwards while CanAddMeal stays
        /// false.
        /// </summary>
        private void updateSelectedMealsMaximum()
        {
            //Sets and keeps track of maximum meal/ssr count.
            if (SelectedMealsType != null)
            {
                var _maxSelectedCount = SelectedMealsType.MaximumCount;

                var _addedMeals = AddedSectionMeals.FirstOrDefault(m => m.SsrCode == SelectedMealsType.SsrCode);
                if (_addedMeals != null)
                {
                    if (_addedMeals.Count == _maxSelectedCount
                                && _addedMeals.SsrCode == SelectedMealsType.SsrCode)
                    {
                        disableAddButton();
                    }

                    _maxSelectedCount -= _addedMeals.PreviouslyAddedCount;
                }
                if (_maxSelectedCount < 0)
                {
                    _maxSelectedCount = 0;
                }

                SelectedMealsMaximum = _maxSelectedCount;
                if (SelectedMealsCount > SelectedMealsMaximum)
                {
                    SelectedMealsCount = SelectedMealsMaximum;
                }
            }
        }

        /// <summary>
        /// Resets the stepper to 0 of 0 and raises the icon colour, since the CanAddMeal setter
        /// does not notify it.
        /// </summary>
        private void disableAddButton()
        {
            CanAddMeal = false;
            RaisePropertyChanged(nameof(AddIconTextColor));
            SelectedMealsCount = 0;
            SelectedMealsMaximum = 0;
        }
        /// <summary>
        /// Reads the shared BookingManager flow and is true only for ChangeSeats or UpdateContact.
        /// Repricing, removal and locking all consult purchased meals only when this returns true.
        /// </summary>
        public bool isCheckInOrManageFlow()
        {
            return BookingManager.Instance.Flow == BookingManager.Flows.ChangeSeats
                || BookingManager.Instance.Flow == BookingManager.Flows.UpdateContact;
        }

        #endregion Private

        #endregion Helper Methods
    }
}
