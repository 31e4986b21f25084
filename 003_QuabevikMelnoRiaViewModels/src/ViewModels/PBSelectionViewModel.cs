using Prism.Mvvm;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
	public class PBSelectionViewModel : BindableBase
	{
		#region Private Properties

		// Count Counters:
		private int _previouslyAddedCount;
		private int _purchasedCount;
		private int _selectedCount;

		#endregion


		#region Public Supplementary Properties

		// Remove PB Command:
		public Color RemoveIconBackgroundColor => CanBeRemoved ? ((Color)Application.Current.Resources["BrandPrimary"]) : Color.White;
		public Color RemoveIconTextColor => CanBeRemoved ? ((Color)Application.Current.Resources["ReallyLightGrey"]) : ((Color)Application.Current.Resources["BrandSecondary"]);

		#endregion
		#region Public Properties

		// Main Object Properties:
		public decimal Cost { get; set; }
		public int Count => PreviouslyAddedCount + SelectedCount + PurchasedCount;
		public string CurrencyCode { get; set; }
		public string DisplayName { get; set; }
		public string DisplayNameWithPrice => $"{Cost} {CurrencyCode} - {DisplayName}";
		public int MaximumCount { get; set; }
		public int PreviouslyAddedCount
		{
			get => _previouslyAddedCount;
			set => SetProperty(ref _previouslyAddedCount, value, updateCount);
		}
		public int PurchasedCount
		{
			get => _purchasedCount;
			set => SetProperty(ref _purchasedCount, value);
		}
		public Command RemovePBCommand { get; set; }
		public int SelectedCount
		{
			get => _selectedCount;
			set => SetProperty(ref _selectedCount, value, updateCount);
		}
		public string SegmentKey { get; set; }
		public string SsrCode { get; set; }
		public string SsrKey { get; set; }

		// Remove PB Button Visibility:
		public bool CanBeRemoved { get; set; } = true;

		#endregion


		#region Constructors
		public PBSelectionViewModel() { }
		public PBSelectionViewModel(PBSelectionViewModel source) : this()
		{
			if (null == source)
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
		#endregion


		#region Main Methods

		// To String Override:
		public override string ToString() => DisplayNameWithPrice;
		private void updateCount() => RaisePropertyChanged(nameof(Count));

		#endregion
	}
}
