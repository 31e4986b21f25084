/*
 * Keeps one passenger's weapon choices for a journey. It merges three source lists (previously
 * added, newly selected and purchased) into one AddedSectionWeapons list with a single entry per
 * SsrCode. Changes to those sources raise CollectionChanged into updateAddedSectionWeapons when
 * the constructor subscribes to them. That handler adjusts the per-code counts and then recomputes
 * the remaining allowance, the uncommitted price and whether the section is shown.
 * addSelectedWeapon and RemoveWeapon change only the source lists and rely on those events.
 * SelectedWeaponType decides the allowance: picking a type resets the count and recomputes how
 * many more of that code still fit.
 */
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
using Prism.Mvvm;
using Plugin.Vibrate;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
	public class PassengerWeaponsViewModel : BindableBase
	{
		#region -- Private fields --

		private readonly IClassMapping _dataMapper;
		private ObservableCollection<WeaponSelectionViewModel> _addedSectionWeapons;
		private List<WeaponSelectionViewModel> _availableWeapons;
		private bool _canAddWeapon;
		private ObservableCollection<WeaponSelectionViewModel> _previouslyAddedWeapons;
		private ObservableCollection<WeaponSelectionViewModel> _purchasedWeapons;
		private List<WeaponSelectionViewModel> _removedWeapons;
		private int _selectedWeaponCount;
		private int _selectedWeaponMaximum;
		private ObservableCollection<WeaponSelectionViewModel> _selectedWeapons;
		private WeaponSelectionViewModel _selectedWeaponType;
		private bool _showAddedSection;
		private PriceComponentViewModel _totalPrice;

		#endregion

		#region -- Public properties --


		public ObservableCollection<WeaponSelectionViewModel> AddedSectionWeapons
		{
			get => _addedSectionWeapons;
			set
			{
				_ = SetProperty(ref _addedSectionWeapons, value);
			}
		}


		public ObservableCollection<WeaponSelectionViewModel> PreviouslyAddedWeapons
		{
			get => _previouslyAddedWeapons;
			set
			{
				// Prism runs the callback only when a different instance is assigned, so the
				// allowance is recomputed on replacement, not on item changes.
				_ = SetProperty(ref _previouslyAddedWeapons, value, updateSelectedWeaponMaximum);
			}
		}

		public Command AddSelectedWeaponCommand { get; set; }

		public string ArrivalStation => ParentJourney?.ArrivalStation;

		public List<WeaponSelectionViewModel> AvailableWeapons
		{
			get => _availableWeapons;
			set
			{
				// Assigning a list selects its first entry, which through SelectedWeaponType's
				// setter resets the count and allowance. A null or empty list leaves or clears the
				// type accordingly.
				_ = SetProperty(ref _availableWeapons, value, () =>
				{
					if (value != null)
					{
						SelectedWeaponType = value.FirstOrDefault();
					}
				});
			}
		}

		public string DepartureStation => ParentJourney?.DepartureStation;

		public string FullNameWithTitle
		{
			get
			{
				if (Name == null)
				{
					return string.Empty;
				}

				return $"{ResourcesManager.Instance.GetTitleDescriptionFromTitleKey(Name.Title)} {Name.First} {Name.Last}";
			}
		}

		public NameViewModel Name { get; set; }

		public PassengerWeaponJourneyViewModel ParentJourney { get; set; }

		public string PassengerKey { get; set; }

		public ObservableCollection<WeaponSelectionViewModel> PurchasedWeapons
		{
			get => _purchasedWeapons;
			set
			{
				_ = SetProperty(ref _purchasedWeapons, value, updateSelectedWeaponMaximum);
			}
		}

		public List<WeaponSelectionViewModel> RemovedWeapons
		{
			get => _removedWeapons;
			set => SetProperty(ref _removedWeapons, value);
		}

		public WeaponSelectionViewModel SelectedWeaponType
		{
			get => _selectedWeaponType;
			set
			{
				// The count is reset to 1 before the maximum is recomputed, so the clamp below can
				// lower it. With a maximum of 0 the count becomes 0 and CanAddWeapon false.
				_ = SetProperty(ref _selectedWeaponType, value, () =>
				{
					SelectedWeaponCount = 1;

					updateSelectedWeaponMaximum();
				});
			}
		}

		public ObservableCollection<WeaponSelectionViewModel> SelectedWeapons
		{
			get => _selectedWeapons;
			set
			{
				_ = SetProperty(ref _selectedWeapons, value, updateSelectedWeaponMaximum);
			}
		}

		public int SelectedWeaponCount
		{
			get => _selectedWeaponCount;
			set => SetProperty(ref _selectedWeaponCount, value);
		}

		public int SelectedWeaponMaximum
		{
			get => _selectedWeaponMaximum;
			set => SetProperty(ref _selectedWeaponMaximum, value);
		}

		public bool ShowAddedSection
		{
			get => _showAddedSection;
			set => SetProperty(ref _showAddedSection, value);
		}

		public string SubHeaderLabelText { get; set; }

		public PriceComponentViewModel TotalPrice
		{
			get => _totalPrice;
			set => SetProperty(ref _totalPrice, value);
		}

		public bool CanAddWeapon
		{
			get => _canAddWeapon;
			set
			{
				_ = SetProperty(ref _canAddWeapon, value);
				// AddIconTextColor depends on CanAddWeapon, so its change notice is raised here,
				// even when the value did not change.
				RaisePropertyChanged(nameof(AddIconTextColor));
			}
		}

		public Color AddIconTextColor
		{
			get
			{
				// Both brand colours must exist in the application's resource dictionary, because
				// a missing key makes the lookup throw.
				if (!CanAddWeapon)
				{
					return (Color)Application.Current.Resources["BrandSecondary"];
				}

				return (Color)Application.Current.Resources["BrandPrimary"];
			}
		}

		#endregion

		#region -- Constructors --

		public PassengerWeaponsViewModel(bool subscribeToCollectionChangedEvents = true)
		{
			_dataMapper = DependencyService.Get<IClassMapping>();

			// These setters call updateSelectedWeaponMaximum, which returns at once here because
			// no weapon type is selected yet.
			AddedSectionWeapons = new ObservableCollection<WeaponSelectionViewModel>();
			PreviouslyAddedWeapons = new ObservableCollection<WeaponSelectionViewModel>();
			PurchasedWeapons = new ObservableCollection<WeaponSelectionViewModel>();
			RemovedWeapons = new List<WeaponSelectionViewModel>();
			SelectedWeapons = new ObservableCollection<WeaponSelectionViewModel>();

			AddSelectedWeaponCommand = new Command(addSelectedWeapon);

			// Requires BookingManager's PriceSummary to be set before any instance is built.
			TotalPrice = new PriceComponentViewModel
			{
				CurrencyCode = BookingManager.Instance.PriceSummary.BookingCurrency,
				ShowDecimalBelowCurrencyCode = true
			};

			// When false, nothing keeps AddedSectionWeapons, the price or the allowance in step
			// with the three source lists.
			if (subscribeToCollectionChangedEvents)
			{
				PreviouslyAddedWeapons.CollectionChanged += updateAddedSectionWeapons;
				SelectedWeapons.CollectionChanged += updateAddedSectionWeapons;
				PurchasedWeapons.CollectionChanged += updateAddedSectionWeapons;
			}
		}

		/// <summary>
		/// Runs the basic constructor first. With a null passenger, Name stays null and
		/// FullNameWithTitle returns an empty string.
		/// </summary>
		public PassengerWeaponsViewModel(PassengerWeaponJourneyViewModel passengerWeaponJourney = null, Passenger passenger = null,
			bool subscribeToCollectionChangedEvents = true) : this(subscribeToCollectionChangedEvents)
		{
			ParentJourney = passengerWeaponJourney;

			if (passenger != null)
			{
				NameViewModel name = _dataMapper.Map<NameViewModel>(passenger.Name);
				Name = name;
				PassengerKey = passenger.PassengerKey;
			}
		}

		#endregion

		#region -- Private helpers --

		private void addSelectedWeapon()
		{
			// Vibrates on every tap, including taps the guard below rejects.
			CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));

			// For example, with a maximum of 2 and a chosen count of 3, nothing is added.
			if (SelectedWeaponCount == 0 || SelectedWeaponCount > SelectedWeaponMaximum || !CanAddWeapon)
			{
				return;
			}

			// Adding to an existing entry only changes a property and raises no CollectionChanged,
			// so the handler is called by hand. A Replace with no old item makes only its NewItems
			// branch run, and that copies the new SelectedCount into the merged entry.
			WeaponSelectionViewModel existingWeapon = SelectedWeapons.FirstOrDefault(b => b.SsrCode == SelectedWeaponType.SsrCode);
			if (existingWeapon != null)
			{
				if (!CanAddWeapon)
				{
					return;
				}

				existingWeapon.PurchasedCount = PurchasedWeapons?.Count ?? 0;
				existingWeapon.SelectedCount += SelectedWeaponCount;

                updateAddedSectionWeapons(SelectedWeapons, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, newItem: existingWeapon, oldItem: null));
            }
			else
			{
                SelectedWeaponType.PurchasedCount = PurchasedWeapons?.Count ?? 0;
                // The new entry carries the chosen count. Adding it raises CollectionChanged,
                // which merges it into AddedSectionWeapons.
                SelectedWeapons.Add(new WeaponSelectionViewModel(SelectedWeaponType) { SelectedCount = SelectedWeaponCount, CanBeRemoved = true });
			}
		}

		/// <summary>
		/// Handles update events from all three underlying collections, and ensures the AddSectionWeapons collection is correctly reflecting all bound data sources.
		/// </summary>
		private void updateAddedSectionWeapons(object sender, NotifyCollectionChangedEventArgs args)
		{
            // New items are merged by SsrCode. The handling depends on which source list raised
            // the event.
            if (args.NewItems != null)
			{
				foreach (object item in args.NewItems)
				{
					if (item is WeaponSelectionViewModel weapon)
					{
						WeaponSelectionViewModel existingWeapon = AddedSectionWeapons.FirstOrDefault(b => b.SsrCode == weapon.SsrCode);
						if (existingWeapon != null)
						{
							// Check which collection we're updating
							if (sender == SelectedWeapons)
							{
								// The entry in SelectedWeapons holds the running total for its
								// code, so the value is assigned rather than added.
								existingWeapon.SelectedCount = weapon.SelectedCount;

								if (existingWeapon.SelectedCount > 0)
								{
									existingWeapon.CanBeRemoved = true;
								}
							}
							else if (sender == PreviouslyAddedWeapons)
							{
                                // Previously added entries accumulate. For example, a merged count
                                // of 1 plus an entry of 2 gives 3.
                                existingWeapon.PreviouslyAddedCount += weapon.PreviouslyAddedCount;

                                if (existingWeapon.PreviouslyAddedCount > 0)
                                {
                                    existingWeapon.CanBeRemoved = true;
                                }
                            }
							else if (sender == PurchasedWeapons)
							{
                                // When we update the purchased weapons we need to enumerate the entire collection
                                existingWeapon.PurchasedCount = PurchasedWeapons?.Where(x => x.SsrCode == existingWeapon.SsrCode).Count() ?? 0;
							}
						}
						else
						{
							// The first entry for a code becomes the merged entry itself, with a
							// remove command wired to RemoveWeapon.
							weapon.RemoveWeaponCommand = new Command<string>(RemoveWeapon);

							AddedSectionWeapons.Add(weapon);
						}
					}
				}
			}

			// Removed items lower the matching counts. Purchased removals change no count here.
			if (args.OldItems != null)
			{
				foreach (object item in args.OldItems)
				{
					if (item is WeaponSelectionViewModel weapon)
					{
						WeaponSelectionViewModel existingWeapon = AddedSectionWeapons.FirstOrDefault(b => b.SsrCode == weapon.SsrCode);
						if (existingWeapon != null)
						{
							// Check which collection we're updating
							if (sender == SelectedWeapons)
							{
								existingWeapon.SelectedCount -= weapon.SelectedCount;

								if (existingWeapon.SelectedCount <= 0)
								{
									existingWeapon.CanBeRemoved = false;
								}
							}
							else if (sender == PreviouslyAddedWeapons)
							{
								// Subtracts only when the result stays at zero or above. For
								// example, a merged count of 1 with a removed entry of 2 is left
								// unchanged.
								if (existingWeapon.PreviouslyAddedCount > 0 && weapon.PreviouslyAddedCount <= existingWeapon.PreviouslyAddedCount)
								{
                                    existingWeapon.PreviouslyAddedCount -= weapon.PreviouslyAddedCount;

                                    if (existingWeapon.PreviouslyAddedCount <= 0)
                                    {
                                        existingWeapon.CanBeRemoved = false;
                                    }
								}
							}

							// The merged entry is dropped once its combined Count falls to zero.
							if (existingWeapon.Count == 0)
							{
								AddedSectionWeapons.Remove(existingWeapon);
							}
						}
					}
				}
			}

			// Every change ends by recomputing the allowance, the price and the section's
			// visibility.
			updateSelectedWeaponMaximum();
			UpdatePrice();

			ShowAddedSection = AddedSectionWeapons.Any();
		}

		/// <summary>
		/// Sums Cost times UncommittedCount over the merged entries. For example, 10 × 2 plus 5 × 1
		/// gives 25. The total is reset first so that repeated calls do not add up.
		/// </summary>
		public void UpdatePrice()
		{
			TotalPrice.AmountDecimal = 0;

			if (AddedSectionWeapons == null)
			{
				return;
			}

			foreach (WeaponSelectionViewModel ssr in AddedSectionWeapons)
			{
				TotalPrice.AmountDecimal += ssr.Cost * ssr.UncommittedCount;
			}
		}

		/// <summary>
		/// Removing from the source lists raises the events that lower the merged counts.
		/// Previously added entries are also recorded in RemovedWeapons, and purchased entries are
		/// left alone.
		/// </summary>
		public void RemoveWeapon(string ssrCode)
		{
			List<WeaponSelectionViewModel> allMatchingAddedSectionForSsr = SelectedWeapons.Where(b => b.SsrCode == ssrCode).ToList();

			if (allMatchingAddedSectionForSsr.Any())
			{
				// The vibration happens only when a newly selected entry matched the code.
				CrossVibrate.Current.Vibration(TimeSpan.FromMilliseconds(70));

				foreach (WeaponSelectionViewModel addedSectionWeapon in allMatchingAddedSectionForSsr)
				{
					SelectedWeapons.Remove(addedSectionWeapon);
				}
			}

			List<WeaponSelectionViewModel> allPreviouslyAddedMatches = PreviouslyAddedWeapons.Where(b => b.SsrCode == ssrCode).ToList();
			if (allPreviouslyAddedMatches.Any())
			{
				foreach (WeaponSelectionViewModel b in allPreviouslyAddedMatches)
				{
					// The entry is recorded before it is removed, so RemovedWeapons holds every
					// previously added entry taken out for this code.
					RemovedWeapons.Add(b);
					PreviouslyAddedWeapons.Remove(b);
				}
			}
		}

		/// <summary>
		/// The allowance is the type's MaximumCount minus what the merged list already holds for
		/// that code, floored at zero. For example, a maximum of 4 with 3 held leaves 1, and with 5
		/// held it leaves 0.
		/// </summary>
		private void updateSelectedWeaponMaximum()
		{
			if (SelectedWeaponType == null)
			{
				return;
			}

			int calculatedMaximum = SelectedWeaponType.MaximumCount;
			WeaponSelectionViewModel item = AddedSectionWeapons.FirstOrDefault(b => b.SsrCode == SelectedWeaponType.SsrCode);
			if (item != null)
			{
				calculatedMaximum -= item.Count;
			}

			if (calculatedMaximum < 0)
			{
				calculatedMaximum = 0;
			}

			SelectedWeaponMaximum = calculatedMaximum;

			// This keeps the chosen count within the new limit. CanAddWeapon then follows from
			// whether any room remains.
			if (SelectedWeaponCount > SelectedWeaponMaximum)
			{
				SelectedWeaponCount = SelectedWeaponMaximum;
			}

			CanAddWeapon = (SelectedWeaponMaximum > 0);
		}

		#endregion
	}
}
