/*
 * Holds one bag option's price, labels and SSR keys, plus three separately set counts that Count
 * adds together. Setting PreviouslyAddedCount or SelectedCount also raises a change notice for
 * Count through updateCount. Setting PurchasedCount does not, so a bound Count refreshes only when
 * one of the other two changes. The copy constructor copies the counts, limits, keys, name and
 * price, but not SegmentKey, CanBeRemoved or RemoveBagCommand.
 */
using Prism.Mvvm;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
	public class BagSelectionViewModel : BindableBase
	{
		public decimal Cost { get; set; }

		private int _count;
		/// <summary>
		/// Sum of all three counts, for example 1 previously added, 2 selected and 1 purchased
		/// gives 4.
		/// </summary>
		public int Count => PreviouslyAddedCount + SelectedCount + PurchasedCount;

		public bool CanBeRemoved { get; set; } = true;

		public string CurrencyCode { get; set; }

		public string DisplayName { get; set; }

		/// <summary>
		/// Used as the ToString text, for example Cost 25.00, CurrencyCode "ABC" and DisplayName
		/// "Bag" give "25.00 ABC - Bag".
		/// </summary>
		public string DisplayNameWithPrice => $"{Cost} {CurrencyCode} - {DisplayName}";

		public int MaximumCount { get; set; }

		private int _previouslyAddedCount = 0;
		public int PreviouslyAddedCount
		{
			get
			{
				return _previouslyAddedCount;
			}

			set
			{
				SetProperty(ref _previouslyAddedCount, value, updateCount);
			}
		}

		private int _purchasedCount = 0;
		public int PurchasedCount {
			get
			{
				return _purchasedCount;
			}

			set
			{
				SetProperty(ref _purchasedCount, value);
			}
		}

		public Command RemoveBagCommand { get; set; }

		private int _selectedCount = 0;
		public int SelectedCount {

			get
			{
				return _selectedCount;
			}

			set
			{
				SetProperty(ref _selectedCount, value, updateCount);
			}
		}

		public string SegmentKey { get; set; }

		public string SsrCode { get; set; }

		public string SsrKey { get; set; }

		/// <summary>
		/// Same as Count without PurchasedCount, so 1 previously added and 2 selected give 3.
		/// </summary>
		public int UncommittedCount => SelectedCount + PreviouslyAddedCount;

		public BagSelectionViewModel() { }

		public BagSelectionViewModel(BagSelectionViewModel source) : this()
		{
			// A null source leaves every property at its default.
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
		}

		public override string ToString()
		{
			return DisplayNameWithPrice;
		}

		private void updateCount()
		{
			RaisePropertyChanged(nameof(Count));
		}
	}
}
