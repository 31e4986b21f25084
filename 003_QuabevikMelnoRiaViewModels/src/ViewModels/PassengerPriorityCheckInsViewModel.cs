/*
 * Tracks one passenger's priority check-in choices on a journey and merges them into one summary
 * list with a running price. Three source collections feed the summary: items chosen now, items
 * added earlier and items already purchased. Each change to them runs
 * updateAddedPriorityCheckInSection, which folds items with the same SsrCode into one entry in
 * AddedPriorityCheckInSections, then recomputes the pick limit, the total price and
 * ShowAddedSection. The add command and RemovePriorityCheckIn edit the source collections and
 * adjust AvailablePriorityCheckIns on ParentJourney, a counter held by the journey, so
 * ParentJourney must be set before either runs.
 */
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MR.Gestures;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Prism.Events;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MobileModels = MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
	public class PassengerPriorityCheckInsViewModel : BindableBase
	{
		bool _purchasedPriorityCheckIn;
		List<PriorityCheckInSelectionViewModel> _avaiablePriorityCheckIns;
		ObservableCollection<PriorityCheckInSelectionViewModel> _selectedPriorityCheckIns;
		ObservableCollection<PriorityCheckInSelectionViewModel> _purchasedPriorityCheckIns;
		readonly IClassMapping _dataMapper;
		bool _showAddedSection;
		PriceComponentViewModel _totalPrice;
		ObservableCollection<PriorityCheckInSelectionViewModel> _addedPriorityCheckInSectionBags;
		ObservableCollection<PriorityCheckInSelectionViewModel> _previouslyAddedPriorityCheckins;
		PriorityCheckInSelectionViewModel _selectedPriorityCheckInType;
		int _selectedPriorityCheckInCount;
		int _selectedPriorityCheckInMaximum;
		List<PriorityCheckInSelectionViewModel> _removedPriorityCheckIns;
		bool _hasAvailablePriorityCheckIns;
		public string ArrivalStation
		{
			get
			{
				return ParentJourney?.ArrivalStation;
			}
		}
		public string DepartureStation
		{
			get
			{
				return ParentJourney?.DepartureStation;
			}
		}
		public string FullNameWithTitle
		{
			get
			{
				if (Name == null)
				{
					return string.Empty;
				}

				// Unlike PassengerName, the title key is turned into its display text through
				// ResourcesManager before being joined with the first and last name.
				return $"{ResourcesManager.Instance.GetTitleDescriptionFromTitleKey(Name.Title)} {Name.First} {Name.Last}";
			}
		}
		public NameViewModel Name { get; set; }


		public Color AddIconTextColor
		{
			get
			{
				// The secondary brand colour is used when nothing was added earlier or purchased
				// and the first selected entry already holds the count now in the stepper, so
				// pressing add would change nothing. With no selected entries the null-conditional
				// yields null, which never equals the int, so the primary colour is used.
				if (PreviouslyAddedPriorityCheckIns.FirstOrDefault() == null && PurchasedPriorityCheckIns.FirstOrDefault() == null
					&& SelectedPriorityCheckIns?.FirstOrDefault()?.SelectedCount == SelectedPriorityCheckInCount)
				{
					return (Color)Application.Current.Resources["BrandSecondary"];
				}

				return (Color)Application.Current.Resources["BrandPrimary"];
			}
		}




		public int SelectedPriorityCheckInCount
		{
			get { return _selectedPriorityCheckInCount; }
			set { SetProperty(ref _selectedPriorityCheckInCount, value); }
		}
		public ObservableCollection<PriorityCheckInSelectionViewModel> AddedPriorityCheckInSections
		{
			get { return _addedPriorityCheckInSectionBags; }
			set { SetProperty(ref _addedPriorityCheckInSectionBags, value); }
		}
		public List<PriorityCheckInSelectionViewModel> AvailablePriorityCheckIns
		{
			get { return _avaiablePriorityCheckIns; }
			set
			{
				// Prism's SetProperty runs the callback only when the list reference changes, so
				// assigning the same list again does not reset the chosen type.
				SetProperty(ref _avaiablePriorityCheckIns, value, () =>
				{
					// preselect your first available priority check in selection type whenn the list is set
					if (value != null)
					{
						SelectedPriorityCheckInType = value.FirstOrDefault();
					}
				});
			}
		}
		public PriorityCheckInSelectionViewModel SelectedPriorityCheckInType
		{
			get { return _selectedPriorityCheckInType; }
			set
			{
				// Picking another type restarts the count at 1 and then recomputes the limit for
				// that type, which may lower the count to the limit, even to 0.
				SetProperty(ref _selectedPriorityCheckInType, value, () =>
				{
					SelectedPriorityCheckInCount = 1;
					updateSelectedPriorityCheckInMaximum();
				});
			}
		}
		public PassengerPriorityCheckinJourneyViewModel ParentJourney { get; set; }
		public string PassengerKey { get; set; }
		public ObservableCollection<PriorityCheckInSelectionViewModel> SelectedPriorityCheckIns
		{
			get { return _selectedPriorityCheckIns; }
			set { SetProperty(ref _selectedPriorityCheckIns, value); }
		}
		bool HasPurchasedPriorityCheckIn
		{
			get { return _purchasedPriorityCheckIn; }
			set { SetProperty(ref _purchasedPriorityCheckIn, value); }
		}
		public bool ShowAddedSection
		{
			get { return _showAddedSection; }
			set { SetProperty(ref _showAddedSection, value); }
		}
		public string PassengerName
		{
			get
			{
				if (Name == null)
				{
					return string.Empty;
				}

				return $"{Name.Title} {Name.First} {Name.Last}";
			}
		}
		public ObservableCollection<PriorityCheckInSelectionViewModel> PurchasedPriorityCheckIns
		{
			get { return _purchasedPriorityCheckIns; }
			set { SetProperty(ref _purchasedPriorityCheckIns, value); }
		}
		public Command AddSelectedPriorityCheckInCommand { get; set; }
		public ObservableCollection<PriorityCheckInSelectionViewModel> PreviouslyAddedPriorityCheckIns
		{
			get { return _previouslyAddedPriorityCheckins; }
			// Recomputing the limit here keeps it in step when a new list of earlier items is
			// assigned. Item-level changes to the list reach the limit through
			// updateAddedPriorityCheckInSection instead.
			set { SetProperty(ref _previouslyAddedPriorityCheckins, value, updateSelectedPriorityCheckInMaximum); }
		}
		public int SelectedPriorityCheckInMaximum
		{
			get { return _selectedPriorityCheckInMaximum; }
			set { SetProperty(ref _selectedPriorityCheckInMaximum, value); }
		}
		public string SubHeaderLabelText { get; set; }
		public PriceComponentViewModel TotalPrice
		{
			get { return _totalPrice; }
			set { SetProperty(ref _totalPrice, value); }
		}
		public List<PriorityCheckInSelectionViewModel> RemovedPriorityCheckIns
		{
			get { return _removedPriorityCheckIns; }
			set { SetProperty(ref _removedPriorityCheckIns, value); }
		}
		public PassengerPriorityCheckInsViewModel(bool subscribeToCollectionChangedEvents = true)
		{
			// The mapper comes from the Xamarin.Forms DependencyService, so an implementation must
			// be registered before this constructor runs.
			_dataMapper = DependencyService.Get<IClassMapping>();
			AddedPriorityCheckInSections = new ObservableCollection<PriorityCheckInSelectionViewModel>();
			PreviouslyAddedPriorityCheckIns = new ObservableCollection<PriorityCheckInSelectionViewModel>();
			PurchasedPriorityCheckIns = new ObservableCollection<PriorityCheckInSelectionViewModel>();
			RemovedPriorityCheckIns = new List<PriorityCheckInSelectionViewModel>();
			SelectedPriorityCheckIns = new ObservableCollection<PriorityCheckInSelectionViewModel>();


			AddSelectedPriorityCheckInCommand = new Command(addSelectedPriorityCheckIn);

			// The price display takes the booking currency from BookingManager, so a price summary
			// must exist when the view model is built.
			TotalPrice = new PriceComponentViewModel()
			{
				CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
				ShowDecimalBelowCurrencyCode = true
			};

			// Passing false leaves the three source collections unconnected, so adding or removing
			// items does not touch AddedPriorityCheckInSections, the price or the journey counter.
			// Only the direct call in addSelectedPriorityCheckIn still updates them.
			if (subscribeToCollectionChangedEvents)
			{
				PurchasedPriorityCheckIns.CollectionChanged += updateAddedPriorityCheckInSection;
				PreviouslyAddedPriorityCheckIns.CollectionChanged += updateAddedPriorityCheckInSection;
				SelectedPriorityCheckIns.CollectionChanged += updateAddedPriorityCheckInSection;
			}
		}
		public PassengerPriorityCheckInsViewModel(PassengerPriorityCheckinJourneyViewModel passengerBagJourney = null, MobileModels.Passenger passenger = null, bool subscribeToCollectionChangedEvents = true) : this(subscribeToCollectionChangedEvents)
		{
			ParentJourney = passengerBagJourney;

			if (passenger != null)
			{
				// The service name model is mapped to NameViewModel, which both display-name
				// properties read.
				var mappedName = _dataMapper.Map<NameViewModel>(passenger.Name);

				Name = mappedName;
				PassengerKey = passenger.PassengerKey;
			}
		}
		/// <summary>
		/// Looks for the key in both the current selection and the earlier items, and can remove
		/// from both in one call. Each removal vibrates for 70 ms, gives one slot back to the
		/// journey counter and refreshes the add icon colour. The resulting collection change then
		/// reduces the merged summary entry.
		/// </summary>
		public void RemovePriorityCheckIn(string ssrKey)
		{
			PriorityCheckInSelectionViewModel existingPriorityCheckIn = SelectedPriorityCheckIns.FirstOrDefault(b => b.SsrKey == ssrKey);

			if (existingPriorityCheckIn != null)
			{
				Plugin.Vibrate.CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));

				ParentJourney.AvailablePriorityCheckIns++;
				SelectedPriorityCheckIns.Remove(existingPriorityCheckIn);
				RaisePropertyChanged("AddIconTextColor");
			}

			var existingRemovedPriorityCheckIn = PreviouslyAddedPriorityCheckIns.FirstOrDefault(b => b.SsrKey == ssrKey);
			// Earlier items are only removed when CanBeRemoved allows it. They are then recorded
			// in RemovedPriorityCheckIns, a plain list that raises no change events.
			if (existingRemovedPriorityCheckIn != null && existingRemovedPriorityCheckIn.CanBeRemoved)
			{
				Plugin.Vibrate.CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));

				ParentJourney.AvailablePriorityCheckIns++;
				RemovedPriorityCheckIns.Add(existingRemovedPriorityCheckIn);
				PreviouslyAddedPriorityCheckIns.Remove(existingRemovedPriorityCheckIn);
				RaisePropertyChanged("AddIconTextColor");
			}
		}
		/// <summary>
		/// Runs from AddSelectedPriorityCheckInCommand. It either sets the count on an existing
		/// selection of the chosen type or adds a new selection copied from that type.
		/// </summary>
		void addSelectedPriorityCheckIn()
		{
			// If user hasn't picked any bags or choosen more than the maximum possible, 
			// do nothing
			if (SelectedPriorityCheckInCount == 0
				|| SelectedPriorityCheckInCount + PurchasedPriorityCheckIns.Sum(ppc => ppc.PurchasedCount) > SelectedPriorityCheckInMaximum)
			{
				return;
			}

			// The same total must also fit the journey's remaining slots. With 2 remaining, the
			// total of 3 from above stops here.
			if (SelectedPriorityCheckInCount + PurchasedPriorityCheckIns.Sum(ppc => ppc.PurchasedCount) > ParentJourney.AvailablePriorityCheckIns)
			{
				return;
			}

			// Selections are matched by SsrKey here, while the summary matches entries by SsrCode.
			var existingPriorityCheckIn = SelectedPriorityCheckIns.FirstOrDefault(b => b.SsrKey == SelectedPriorityCheckInType.SsrKey);

			if (existingPriorityCheckIn != null)
			{
				// Choosing the same count again does nothing, with no vibration and no colour
				// refresh.
				if (existingPriorityCheckIn.SelectedCount == SelectedPriorityCheckInCount)
				{
					return;
				}
				existingPriorityCheckIn.SelectedCount = SelectedPriorityCheckInCount;

				// Changing a count on an item already in the collection raises no
				// CollectionChanged, so a Replace event is passed by hand to refresh the summary,
				// limit and price. The null old item fails the type check there and is skipped.
				updateAddedPriorityCheckInSection(SelectedPriorityCheckIns, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, existingPriorityCheckIn, null));
			}
			else
			{
				Plugin.Vibrate.CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));

				// The Add raises CollectionChanged, which creates or updates the summary entry.
				SelectedPriorityCheckIns.Add(new PriorityCheckInSelectionViewModel(SelectedPriorityCheckInType)
				{
					SelectedCount = SelectedPriorityCheckInCount
				});
			}
			RaisePropertyChanged("AddIconTextColor");
		}
		/// <summary>
		/// Handles changes from all three source collections, and sender decides which count to
		/// update on the merged entry. Summary entries are keyed by SsrCode, and the first item
		/// seen for a code becomes the entry itself.
		/// </summary>
		void updateAddedPriorityCheckInSection(object sender, NotifyCollectionChangedEventArgs args)
		{
			if (args.NewItems != null)
			{
				foreach (var newItem in args.NewItems)
				{
					if (newItem is PriorityCheckInSelectionViewModel priorityCheckIn)
					{
						var existingPriorityCheckIn = AddedPriorityCheckInSections.FirstOrDefault(b => b.SsrCode == priorityCheckIn.SsrCode);

						if (existingPriorityCheckIn != null)
						{
							ParentJourney.AvailablePriorityCheckIns++;

							if (sender == SelectedPriorityCheckIns)
							{
								existingPriorityCheckIn.SelectedCount = priorityCheckIn.SelectedCount;
							}
							else if (sender == PreviouslyAddedPriorityCheckIns)
							{
								existingPriorityCheckIn.PreviouslyAddedCount = priorityCheckIn.PreviouslyAddedCount;
							}
							else if (sender == PurchasedPriorityCheckIns)
							{
								// For purchases the count is set to the number of items in
								// PurchasedPriorityCheckIns rather than taken from the item.
								existingPriorityCheckIn.PurchasedCount = PurchasedPriorityCheckIns?.Count() ?? 0;
							}
						}
						else
						{
							// The item itself becomes the summary entry and gets a remove command
							// bound to this passenger's RemovePriorityCheckIn. It then takes one
							// slot from the journey counter.
							priorityCheckIn.RemovePriorityCheckInCommand = new Command<string>(RemovePriorityCheckIn);
							AddedPriorityCheckInSections.Add(priorityCheckIn);

							// AvailablePriorityCheckIns is an int, so this lifted comparison is
							// false only when ParentJourney is null.
							if (ParentJourney?.AvailablePriorityCheckIns != null)
							{
								ParentJourney.AvailablePriorityCheckIns -= 1;
							}
						}
					}
				}
			}

			if (args.OldItems != null)
			{
				foreach (var oldItem in args.OldItems)
				{
					if (oldItem is PriorityCheckInSelectionViewModel priorityCheckIn)
					{
						var firstRemovePriorityCheckIn = AddedPriorityCheckInSections.FirstOrDefault(b => b.SsrCode == priorityCheckIn.SsrCode);
						if (firstRemovePriorityCheckIn != null)
						{
							if (sender == SelectedPriorityCheckIns)
							{
								// Each source subtracts only its own count from the merged entry,
								// so counts from the other two sources stay on it.
								firstRemovePriorityCheckIn.SelectedCount -= priorityCheckIn.SelectedCount;
							}
							else if (sender == PreviouslyAddedPriorityCheckIns)
							{
								firstRemovePriorityCheckIn.PreviouslyAddedCount -= priorityCheckIn.PreviouslyAddedCount;
							}
							else if (sender == PurchasedPriorityCheckIns)
							{
								firstRemovePriorityCheckIn.PurchasedCount -= priorityCheckIn.PurchasedCount;
							}

							// Once the entry's Count reaches zero it leaves the summary and the
							// stepper restarts at 1. The limit check that follows may lower that
							// again.
							if (firstRemovePriorityCheckIn.Count == 0)
							{
								SelectedPriorityCheckInCount = 1;
								AddedPriorityCheckInSections.Remove(firstRemovePriorityCheckIn);
							}
						}
					}
				}
			}
			// These run after every change, even when no item matched, so the limit, the price and
			// the visibility of the summary follow the current entries.
			updateSelectedPriorityCheckInMaximum();
			UpdatePrice();
			ShowAddedSection = AddedPriorityCheckInSections.Any();
		}
		/// <summary>
		/// Rebuilds the total from scratch on each call. For example, entries costing 12.50 × 2 and
		/// 8 × 1 give 33. A null summary list leaves the total at 0.
		/// </summary>
		public void UpdatePrice()
		{
			TotalPrice.AmountDecimal = 0;
			if (AddedPriorityCheckInSections == null)
			{
				return;
			}

			foreach (var priorityCheckIn in AddedPriorityCheckInSections)
			{
				TotalPrice.AmountDecimal += priorityCheckIn.Cost * priorityCheckIn.Count;
			}
		}
		/// <summary>
		/// The limit for the chosen type is its MaximumCount minus what was added earlier for the
		/// same SsrCode, floored at 0: a maximum of 4 with 1 earlier gives 3, and with 6 earlier
		/// gives 0. Purchased items are not subtracted here, since addSelectedPriorityCheckIn adds
		/// them in its own check. The current count is lowered to the limit if it is above it.
		/// Nothing happens while no type is chosen.
		/// </summary>
		void updateSelectedPriorityCheckInMaximum()
		{
			// Find the currently selected priority checkIn type (count + type)
			if (SelectedPriorityCheckInType != null)
			{
				var maximum = SelectedPriorityCheckInType.MaximumCount;

				// Determine how many have already been added.
				var existingPriorityCheckIn = AddedPriorityCheckInSections.FirstOrDefault(b => b.SsrCode == SelectedPriorityCheckInType.SsrCode);

				if (existingPriorityCheckIn != null)
				{
					maximum -= existingPriorityCheckIn.PreviouslyAddedCount;
				}

				if (maximum < 0)
				{
					maximum = 0;
				}

				SelectedPriorityCheckInMaximum = maximum;

				if (SelectedPriorityCheckInCount > SelectedPriorityCheckInMaximum)
				{
					SelectedPriorityCheckInCount = SelectedPriorityCheckInMaximum;
				}
			}
		}
	}
}
