/*
 * Holds one meal SSR offered to a passenger, with its price, limit and counts, and tells bindings
 * when derived values change. Count is PreviouslyAddedCount plus SelectedCount, and changing
 * either of them raises Count. CanBeRemoved switches the remove icon between application resource
 * colors and raises both color properties.
 */
using Prism.Mvvm;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class MealsSelectionViewModel : BindableBase
    {
        int _previouslyAddedCount;
        int _purchasedCount;
        int _selectedCount;

        public SsrBoughtFrom SsrBoughtFrom { get; set; }
        public bool CanBeRemoved
        {
            get => _canBeRemoved;
            set => SetProperty(ref _canBeRemoved, value, updateRemoveButtonIcon);
        }

        /// <summary>
        /// Colors are read from Application.Current.Resources, so the BrandPrimary, ReallyLightGrey
        /// and BrandSecondary keys must be defined there.
        /// </summary>
        public Color RemoveIconBackgroundColor => CanBeRemoved ? (Color)Application.Current.Resources["BrandPrimary"] : Color.White;
        public Color RemoveIconTextColor => CanBeRemoved ? (Color)Application.Current.Resources["ReallyLightGrey"] : (Color)Application.Current.Resources["BrandSecondary"];

        public decimal Cost { get; set; }
        public int Count => PreviouslyAddedCount + SelectedCount;
        public int MaximumCount { get; set; }
        public string SsrCode { get; set; }
        public string SsrKey { get; set; }
        public string DisplayName { get; set; }
        public string CurrencyCode { get; set; }
        public string SegmentKey { get; set; }
        public string LegKey { get; set; }
        public string DisplayNameWithPrice => $"{Cost} {CurrencyCode} - {DisplayName}";
        public Command RemoveMealsCommand { get; set; }
        /// <summary>
        /// Meals start out removable, which gives them the BrandPrimary background.
        /// </summary>
        bool _canBeRemoved = true;

        public int PreviouslyAddedCount
        {
            get => _previouslyAddedCount;
            set => SetProperty(ref _previouslyAddedCount, value, updateCount);
        }

        public int SelectedCount
        {
            get => _selectedCount;
            set => SetProperty(ref _selectedCount, value, updateCount);
        }

        public int PurchasedCount
        {
            get => _purchasedCount;
            set => SetProperty(ref _purchasedCount, value);
        }

        public MealsSelectionViewModel()
        {
        }

        /// <summary>
        /// Copies the counts, identifiers, display text, cost and CanBeRemoved. SegmentKey, LegKey,
        /// SsrBoughtFrom and RemoveMealsCommand keep their defaults, and a null source gives an
        /// empty instance.
        /// </summary>
        public MealsSelectionViewModel(MealsSelectionViewModel source) : this()
        {
            if (source == null)
                return;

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

        public override string ToString() => DisplayNameWithPrice;

        void updateRemoveButtonIcon()
        {
            RaisePropertyChanged(nameof(RemoveIconTextColor));
            RaisePropertyChanged(nameof(RemoveIconBackgroundColor));
        }

        void updateCount()
        {
            RaisePropertyChanged(nameof(Count));
        }
    }
}
