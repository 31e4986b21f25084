/*
 * Holds one weapon SSR option for a passenger as a bindable item: its price label, its codes and
 * keys, and the counts already added, selected and purchased. Count and UncommittedCount are
 * derived from those counts. Setting PreviouslyAddedCount or SelectedCount raises a change for
 * Count. Setting CanBeRemoved raises changes for the two remove-icon colours. The copy constructor
 * clones another item's values into a fresh instance.
 */
using MelnoRia.Services.DllCode.MobileServices.Models.Booking.nsk;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Prism.Mvvm;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class WeaponSelectionViewModel : BindableBase
    {
        private int _previouslyAddedCount;
        private int _purchasedCount;
        private int _selectedCount;
        private string _passengerWithFullName;
        private int _count;
        private NameViewModel _passengerName;
        private bool _canBeRemoved;

        /// <summary>
        /// Both remove-icon colours are computed from this flag, so their change notifications are
        /// raised along with it.
        /// </summary>
        public bool CanBeRemoved
        {
            get => _canBeRemoved;
            set
            {
                SetProperty(ref _canBeRemoved, value);
                RaisePropertyChanged(nameof(RemoveIconTextColor));
                RaisePropertyChanged(nameof(RemoveIconBackgroundColor));
            }
        }

        public decimal Cost { get; set; }

        /// <summary>
        /// Sums all three counts. For example, 1 previously added, 2 selected and 0 purchased gives
        /// 3.
        /// </summary>
        public int Count => PreviouslyAddedCount + SelectedCount + PurchasedCount;

        public string CurrencyCode { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// For example, Cost 25.00, CurrencyCode USD and DisplayName Rifle give "25.00 USD -
        /// Rifle".
        /// </summary>
        public string DisplayNameWithPrice => $"{Cost} {CurrencyCode} - {DisplayName}";

        public int MaximumCount { get; set; }

        public int PreviouslyAddedCount
        {
            get => _previouslyAddedCount;
            set => SetProperty(ref _previouslyAddedCount, value, run: updateCount);
        }

        public int PurchasedCount
        {
            get => _purchasedCount;
            set => SetProperty(ref _purchasedCount, value);
        }

        public Command RemoveWeaponCommand { get; set; }

        public int SelectedCount
        {
            get => _selectedCount;
            set => SetProperty(ref _selectedCount, value, run: updateCount);
        }

        public string SegmentKey { get; set; }

        public string SsrCode { get; set; }

        public string SsrKey { get; set; }

        /// <summary>
        /// Leaves out PurchasedCount. It counts only what is added or selected but not yet bought.
        /// </summary>
        public int UncommittedCount => SelectedCount + PreviouslyAddedCount;

        /// <summary>
        /// The brand colours are read from application resources on each get. The cast needs those
        /// keys to hold Color values.
        /// </summary>
        public Color RemoveIconBackgroundColor =>
            CanBeRemoved
                ? (Color) Application.Current.Resources["BrandPrimary"]
                : Color.White;

        public Color RemoveIconTextColor =>
            CanBeRemoved
                ? (Color) Application.Current.Resources["ReallyLightGrey"]
                : (Color) Application.Current.Resources["BrandSecondary"];

        public WeaponSelectionViewModel()
        {
        }

        /// <summary>
        /// A null source leaves every default in place. SegmentKey and RemoveWeaponCommand are not
        /// copied from the source.
        /// </summary>
        public WeaponSelectionViewModel(WeaponSelectionViewModel source)
            : this()
        {
            if (source == null)
            {
                return;
            }

            PurchasedCount = source.PurchasedCount;
            PreviouslyAddedCount = source.PreviouslyAddedCount;
            SelectedCount = source.SelectedCount;
            MaximumCount = source.MaximumCount;
            SsrCode = source.SsrCode;
            SsrKey = source.SsrKey;
            DisplayName = source.DisplayName;
            Cost = source.Cost;
            CurrencyCode = source.CurrencyCode;
            CanBeRemoved = source.CanBeRemoved;
        }

        /// <summary>
        /// The text form of the item is its price-prefixed label.
        /// </summary>
        public override string ToString()
        {
            return DisplayNameWithPrice;
        }

        /// <summary>
        /// Count is computed, so it needs its own change notification whenever a count it depends
        /// on changes.
        /// </summary>
        private void updateCount()
        {
            RaisePropertyChanged(nameof(Count));
        }
    }
}
