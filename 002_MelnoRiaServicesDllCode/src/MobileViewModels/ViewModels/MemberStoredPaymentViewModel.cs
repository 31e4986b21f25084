/*
 * Drives the form for adding a stored card. It exposes the entered fields as observable
 * properties, fills the card-type picker from a fixed list, and turns the month and year picker
 * indices into an expiry date. On submit it validates, stages a StoredPaymentUpdateItem on the
 * shared UserManager, calls AddMemberStoredPayment and reports the outcome with a toast. Init must
 * run before the picker is set up, since Init creates the payment-type list. While subscribed, the
 * page is popped when a "Stored_Payment_Added" message arrives.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System.Collections.Generic;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Utilities;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using System;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using PaymentMethodType = MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.PaymentMethodType;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class MemberStoredPaymentViewModel : BaseViewModel, IMemberStoredPaymentViewModel
    {		
		/// <summary>
		/// -1 means nothing chosen, as with a picker's SelectedIndex; SetExpDate treats any
		/// out-of-range index as no date.
		/// </summary>
		private int _expirationMonthIndex = -1;
		private int _expirationYearIndex = -1;
		private List<int> _pickerYears = new List<int>();
		private string _accountNo;
		private string _cardType;
		private DateTime? _expiryDate;
		private bool _isPaymentDefault;
		private string _nameOnCard;
		private List<PaymentTag> _paymentTypes;
		private int _selectedPaymentTypeIndex;
		private bool _isCardScannerAvailable;

		virtual public bool IsPaymentDefault
		{
			get { return _isPaymentDefault; }
			set { SetObservableProperty(ref _isPaymentDefault, value); }
		}

		virtual public List<PaymentTag> PaymentTypes
		{
			get { return _paymentTypes; }
			set { SetObservableProperty(ref _paymentTypes, value); }
		}
		virtual public string NameOnCard
		{
			get { return _nameOnCard; }
			set { SetObservableProperty(ref _nameOnCard, value); }
		}

		virtual public string AccountNo
		{
			get { return _accountNo; }
			set { SetObservableProperty(ref _accountNo, value); }
		}

		virtual public List<int> PickerYears
		{
			get { return _pickerYears; }
			set { _pickerYears = value; }
		}

		virtual public int ExpirationYearIndex
		{
			get { return _expirationYearIndex; }
			set { SetObservableProperty(ref _expirationYearIndex, value); }
		}

		virtual public int ExpirationMonthIndex
		{
			get { return _expirationMonthIndex; }
			set { SetObservableProperty(ref _expirationMonthIndex, value); }
		}

		virtual public DateTime? ExpiryDate
		{
			get { return _expiryDate; }
			set { SetObservableProperty(ref _expiryDate, value); }
		}

		virtual public string CardType
		{
			get { return _cardType; }
			set { SetObservableProperty(ref _cardType, value); }
		}

		virtual public int SelectedPaymentIndex
		{
			get { return _selectedPaymentTypeIndex; }
			set { SetObservableProperty(ref _selectedPaymentTypeIndex, value); }
		}

		virtual public bool IsCardScannerAvailable
		{
			get { return _isCardScannerAvailable; }
			set { SetObservableProperty(ref _isCardScannerAvailable, value); }
		}

		virtual public System.Windows.Input.ICommand StoredPaymentSubmitCommand { get; set; }
		virtual public System.Windows.Input.ICommand CardScannerTapGestureCommand { get; set; }

		public MemberStoredPaymentViewModel()
			:base(false)
		{
			StoredPaymentSubmitCommand = new Command(SubmitStoredPayment);
			Title = AppResources.AddNewPayment;
		}

		virtual public void SetupPaymentPicker(ICustomPicker picker)
		{
			// Picker items are added in PaymentTypes order, so the picker's selected index can be
			// used directly as SelectedPaymentIndex.
			picker.Items.Clear();
			foreach (PaymentTag type in PaymentTypes)
			{
				picker.Items.Add(type.Name);
			}

			picker.SelectedIndex = -1;
		}

		virtual public void SubscribeToEvents(INavigation navigation)
		{
			// The handler pops the current page; UnSubscribeToEvents removes it, and the captured
			// navigation is held until then.
			MessagingCenter.Subscribe<UserManagerServiceHelper>(this, "Stored_Payment_Added", async (args) => 
			{
				await navigation.PopAsync();
			});
		}

		virtual public void UnSubscribeToEvents()
		{
			MessagingCenter.Unsubscribe<UserManagerServiceHelper>(this, "Stored_Payment_Added");
		}

		public override void Init()
		{
			base.Init();
			// Creating a new list before populating means repeated Init calls do not duplicate the
			// three entries.
			PaymentTypes = new List<PaymentTag>();

			populatePaymentTypes();
		}

		public override bool ValidateViewModel()
		{
			// This check is what rejects a missing date, since comparing a null DateTime? with <
			// yields false.
			if (ExpiryDate == null)
			{
				return false;
			}

			// Both dates fall on the 1st, so a card expiring in the current month passes and one
			// from last month fails; a SelectedPaymentIndex of -1 is rejected.
			if (string.IsNullOrEmpty(NameOnCard) || string.IsNullOrEmpty(AccountNo)
				|| ExpiryDate < new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1) || SelectedPaymentIndex < 0)
			{
				return false;
			}

			return true;
		}

		private void populatePaymentTypes()
		{
			// Names must match the scanner's CardType text exactly for SetDataFromScanner to
			// select them.
			PaymentTypes.Add(new PaymentTag { PaymentMethodCode = "MC", Name = "Master Card", PaymentMethodType = PaymentMethodType.ExternalAccount });
			PaymentTypes.Add(new PaymentTag { PaymentMethodCode = "VI", Name = "Visa", PaymentMethodType = PaymentMethodType.ExternalAccount });
			PaymentTypes.Add(new PaymentTag { PaymentMethodCode = "AX", Name = "American Express", PaymentMethodType = PaymentMethodType.ExternalAccount });
		}

		/// <summary>
		/// Bound to StoredPaymentSubmitCommand as an async void handler. The expiry date is rebuilt
		/// from the pickers before validation, so ValidateViewModel sees the current selection.
		/// </summary>
		protected virtual async void SubmitStoredPayment()
		{
			IsBusy = true;

			SetExpDate();

			if (!ValidateViewModel())
			{
				ToastManager.Instance.ShowToast(new Toast
				{
					Description = AppResources.CompleteAllFieldsErrorMessage,
					Type = Plugin.Toasts.ToastNotificationType.Info,
					Title = AppResources.AddNewPayment
				});

				IsBusy = false;
				return;
			}

			// AddMemberStoredPayment takes no arguments, so the update item is staged on
			// UserManager first.
			UpdateMemberStoredPayment();

			Result result = await UserManager.Instance.AddMemberStoredPayment();

			IsBusy = false;

			if (!result.DidSucceed)
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					ToastManager.Instance.ShowToast(new Toast
					{
						Description = result.ErrorMessage,
						Type = Plugin.Toasts.ToastNotificationType.Error,
						Title = AppResources.Error
					});
				});
			}
			else
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					ToastManager.Instance.ShowToast(new Toast
					{
						Description = AppResources.PaymentAddedSuccessfully,
						Type = Plugin.Toasts.ToastNotificationType.Success,
						Title = AppResources.SuccessText
					});
				});
			}
		}

		protected virtual void UpdateMemberStoredPayment()
		{
			try
			{
				var paymentResult = PaymentTypes[SelectedPaymentIndex];

				var paymentItem = new MelnoRia.Services.DllCode.MobileServices.Models.Member.StoredPaymentUpdateItem
				{
					AccountName = NameOnCard,
					AccountNumber = AccountNo,
					PaymentMethodType = paymentResult.PaymentMethodType,
					PaymentMethodCode = paymentResult.PaymentMethodCode,
					Default = IsPaymentDefault,
					Expiration = ExpiryDate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fffffff'Z'")
				};

				UserManager.Instance.StoredPaymentUpdateItem = paymentItem;
			}
			catch
			{

			}
		}

		/// <summary>
		/// Month index 0..11 maps to month 1..12 on day 1, so ExpirationMonthIndex 4 with
		/// PickerYears[2] chosen gives the 1st of May of that year. Any index out of range clears
		/// ExpiryDate, so validation fails.
		/// </summary>
		protected virtual void SetExpDate()
		{
			if (ExpirationYearIndex < 0 || ExpirationYearIndex >= PickerYears.Count
				|| ExpirationMonthIndex < 0 || ExpirationMonthIndex > 11)
			{
				ExpiryDate = null;
				return;
			}

			int year = PickerYears[ExpirationYearIndex];
			int month = ExpirationMonthIndex + 1;

			ExpiryDate = new DateTime(year, month, 1);
		}

		/// <summary>
		/// Maps scanned card data onto the picker indices. A year not in PickerYears gives -1,
		/// month 12 becomes index 11, and an unmatched card type gives -1. A null cardInfo clears
		/// the name and number and sets all three indices to -1.
		/// </summary>
		protected virtual void SetDataFromScanner(CreditCardInfo cardInfo)
		{
			int indexYear = -1;
			int indexMonth = -1;
			int indexCardType = -1;

			if (cardInfo?.ExpiryYear > 0 && cardInfo?.ExpiryMonth > 0)
			{
				indexYear = PickerYears.IndexOf(cardInfo.ExpiryYear);
				indexMonth = cardInfo.ExpiryMonth - 1;
			}

			if (!string.IsNullOrEmpty(cardInfo?.CardType))
			{
				indexCardType = PaymentTypes.FindIndex(type => type.Name == cardInfo.CardType);
			}

			AccountNo = cardInfo?.CardNumber;
			NameOnCard = cardInfo?.CardholderName;
			SelectedPaymentIndex = indexCardType;

			ExpirationYearIndex = indexYear;
			ExpirationMonthIndex = indexMonth;
		}
	}
}
