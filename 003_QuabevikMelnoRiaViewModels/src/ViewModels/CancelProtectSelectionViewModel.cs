/*
 * Holds one cancellation-protect option in a selection list: its cost, currency and name, its SSR
 * identifiers, and three counters whose sum is Count. Changes to PreviouslyAddedCount and
 * SelectedCount also raise a change for Count through updateCount. PurchasedCount does not, so a
 * view bound to Count refreshes only after one of the other two changes. The copy constructor
 * copies a source item's values, but not SegmentKey or RemoveCancelProtectCommand.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Resources;
using Prism.Mvvm;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class CancelProtectSelectionViewModel : BindableBase
    {
        private int _previouslyAddedCount;
        private int _purchasedCount;
        private int _selectedCount;
        private int _count;

        /// <summary>
        /// The colors are read from the running Application's resources on every get. CanBeRemoved
        /// raises no change notification, so bindings re-read these colors only when another change
        /// prompts them.
        /// </summary>
        public Color RemoveIconBackgroundColor => CanBeRemoved ? (Color)Xamarin.Forms.Application.Current.Resources["BrandPrimary"] : Color.White;

        public Color RemoveIconTextColor => CanBeRemoved ? (Color)Xamarin.Forms.Application.Current.Resources["ReallyLightGrey"] : (Color)Xamarin.Forms.Application.Current.Resources["BrandSecondary"];

        public decimal Cost { get; set; }

        /// <summary>
        /// Example: 1 previously added, 2 selected and 0 purchased give a Count of 3.
        /// </summary>
        public int Count => PreviouslyAddedCount + SelectedCount + PurchasedCount;

        public string CurrencyCode { get; set; }

        public string DisplayName { get; set; }

        public string DisplayNameWithPrice
        {
            // Example: Cost 499.00, CurrencyCode INR and DisplayName Protect give "499.00 INR -
            // Protect"; ToString returns the same text.
            get => $"{Cost} {CurrencyCode} - {DisplayName}";
        }

        public int MaximumCount { get; set; }

        public int PreviouslyAddedCount
        {
            get => _previouslyAddedCount;
            // Prism's SetProperty overload that takes a callback runs updateCount only when the
            // stored value actually changes.
            set => SetProperty(ref _previouslyAddedCount, value, updateCount, nameof(PreviouslyAddedCount));
        }

        public int PurchasedCount
        {
            get => _purchasedCount;
            set => SetProperty(ref _purchasedCount, value, nameof(PurchasedCount));
        }

        public Command RemoveCancelProtectCommand { get; set; }

        public int SelectedCount
        {
            get => _selectedCount;
            set => SetProperty(ref _selectedCount, value, updateCount, nameof(SelectedCount));
        }

        public string SegmentKey { get; set; }

        public string SsrCode { get; set; }

        public string SsrKey { get; set; }

        public bool CanBeRemoved { get; set; } = true;

        public CancelProtectSelectionViewModel() : base()
        {
        }

        public CancelProtectSelectionViewModel(CancelProtectSelectionViewModel source) : this()
        {
            // A null source leaves every default in place, including CanBeRemoved set to true.
            if (source == null) return;

            // The counters are set through their properties, so they raise change notifications,
            // and Count is also raised for the two that call updateCount.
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

        private void updateCount() => RaisePropertyChanged(nameof(Count));
    }
}
