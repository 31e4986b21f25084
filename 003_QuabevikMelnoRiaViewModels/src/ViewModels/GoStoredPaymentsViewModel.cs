/*
 * Drives a stored-payment-card screen: it lists the member's saved cards, lets the user add, edit
 * or delete one, and checks a typed or camera-scanned card number before submitting it. Card rows
 * are rebuilt from UserManager's profile forms of payment, and any change triggers a refresh of
 * that list. Submitting runs in this order: required fields, expiry date, card number pattern plus
 * Mod10, then the shared UserManager update item is filled. A null Key means add; a non-null Key
 * means update. ShouldHideAddView, ShouldShowAddOption and IsNoDataAvilable together decide
 * whether the form or the card list is shown.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views.Interfaces.Components;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Plugin.PayCards;
using Plugin.Toasts;
using Xamarin.Forms;


namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
	public class GoStoredPaymentsViewModel : StoredPaymentsViewModel, IGoStoredPaymentsViewModel
	{
		/// <summary>
		/// Resolved once in the constructor; used only for the duplicate-card check after an add
		/// succeeds.
		/// </summary>
		private IGoResourceService _goResourceService;

		public GoStoredPaymentsViewModel()
		{
			DeleteCardCommand = new Command<StoredCard>(deleteCard);
			EditCardCommand = new Command<StoredCard>(editCard);
			StoredPaymentSubmitCommand = new Command(SubmitStoredPayment);
			_goResourceService = DependencyService.Get<IGoResourceService>();

			// Unsubscribing first keeps this instance from being registered twice for
			// REFRESHCARDS.
			MessagingCenter.Unsubscribe<IGoMemberStoredPaymentViewModel>(this, "REFRESHCARDS");
			MessagingCenter.Subscribe<IGoMemberStoredPaymentViewModel>(this, "REFRESHCARDS", t => { RefreshCards(); });

			// With no stored payments, the constructor opens straight into the add form with the
			// card number field editable.
			if (!MemberHasPayments)
			{
				IsNoDataAvilable = true;
				ShouldShowAddOption = false;
			}

			if (IsNoDataAvilable)
			{
				ShouldHideAddView = true;
				IsCardNumberEnabled = true;
			}

			GoPaymentTypes = new List<PaymentTag>();
			populatePaymentTypes();
			
			CameraTapGestureRecognizer = new Command(ScanCardAndFill);
		}
		public ICommand CameraTapGestureRecognizer { get; set; }
		/// <summary>
		/// Expects the scanner's expiration as "MM/YY". For example, "07/27" gives month 7 and year
		/// 2027, so ExpirationMonthIndex becomes 6 and ExpirationYearIndex becomes the position of
		/// 2027 in PickerYears. That position is -1 if 2027 is not in the list. Parse errors are
		/// reported to GoAppCenter and are not shown to the user.
		/// </summary>
		private async void ScanCardAndFill()
		{
			try
			{
				PayCard card = await CrossPayCards.Current.ScanAsync();
				AccountNo = card?.CardNumber ?? "";
				// Setting CreditCard also revalidates the number and updates the detected card
				// type.
				CreditCard = card?.CardNumber ?? "";
				NameOnCard= card?.HolderName ?? "";
				if (!string.IsNullOrEmpty(card?.ExpirationDate))
				{
					var expDateItems = card.ExpirationDate.Split('/');
					var month = Convert.ToInt32(expDateItems[0]);
					var year = Convert.ToInt32(string.Format("20{0}",expDateItems[1]));
					ExpirationYearIndex = PickerYears.IndexOf(year);
					ExpirationMonthIndex = month - 1;
				}
					   
			
			}
			catch (Exception exception)
			{
				GoAppCenter.Instance.SendException(exception);
			}
		}

		/// <summary>
		/// The selectedIndex argument is ignored. The base always receives -1, and the card list is
		/// rebuilt afterwards.
		/// </summary>
		public override void PopulateProperties(int selectedIndex = -1)
		{
			base.PopulateProperties(-1);
			UpdateStoredCardModel();
		}

		public virtual IVaultPage View { get; set; }
		private bool _isNoDataAvilable;
		public bool IsNoDataAvilable
		{
			get
			{
				return _isNoDataAvilable;
			}
			set
			{
				SetObservableProperty(ref _isNoDataAvilable, value);
			}
		}

		public ICommand DeleteCardCommand
		{
			get
			{
				return _deleteCardCommand;
			}
			set
			{
				SetObservableProperty(ref _deleteCardCommand, value);
			}
		}

		public ICommand EditCardCommand
		{
			get
			{
				return _editCardCommand;
			}
			set
			{
				SetObservableProperty(ref _editCardCommand, value);
			}
		}

		public ObservableCollection<StoredCard> _storedCards;
		public ICommand _deleteCardCommand;
		private ICommand _editCardCommand;

		public ObservableCollection<StoredCard> StoredCards
		{
			get
			{
				return _storedCards;
			}
			set
			{
				_storedCards = value;
				OnPropertyChanged("StoredCards");
			}
		}
		private bool _shouldHideAddView;


		public ICommand StoredPaymentSubmitCommand { get; set; }
		/// <summary>
		/// Keys match PaymentMethodCode values in populatePaymentTypes. "A1" has no pattern, so it
		/// can never be detected from a typed number.
		/// </summary>
		readonly IDictionary<string, string> _creditCardRegexes = new Dictionary<string, string>
		{
			{"MA",  "^(?:5[1-5][0-9]{2}|222[1-9]|22[3-9][0-9]|2[3-6][0-9]{2}|27[01][0-9]|2720)[0-9]{12}$"},
			{"VC", "^4[0-9]{12}(?:[0-9]{3})?$"},
			{"RC", "^[123569][01259][01236789][0-9]{13}$"}
		};

		/// <summary>
		/// Depends on View being set, because the confirmation dialog comes from it. The key must
		/// be stored before DeletePayment, which reads SelectedPaymentKey.
		/// </summary>
		public async void deleteCard(StoredCard data)
		{
			if (await View.ConfirmDelete())
			{
				SelectedPaymentKey = data.Key;
				DeletePayment();
			}

		}

		/// <summary>
		/// The key goes into UserManager's shared update item because DeleteMemberStoredPayment
		/// takes no argument. The list is refreshed whether or not the delete succeeded.
		/// </summary>
		public override async void DeletePayment()
		{
			IsBusy = true;
			UserManager.Instance.StoredPaymentUpdateItem.Key = SelectedPaymentKey;

			Result result = await UserManager.Instance.DeleteMemberStoredPayment();

			IsBusy = false;
			RefreshCards();
			if (!result.DidSucceed)
			{
				// A server message gets its own toast; otherwise the standard error toast is built
				// from the result.
				if (!string.IsNullOrEmpty(result.ErrorMessage))
				{
					ToastManager.Instance.ShowToast(new Toast
					{
						Type = ToastNotificationType.Error,
						Title = AppResources.Error,
						Description = result.ErrorMessage
					});
					return;
				}
				ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
				return;
			}
			ToastManager.Instance.ShowToast(new Toast
			{
				Type = ToastNotificationType.Success,
				Title = AppResources.SuccessText,
				Description = "Card is deleted successfully"
			});

		}
		bool _shouldShowAddOption = true;
		/// <summary>
		/// Set true whenever the form is opened (add, edit, or no cards), and false when returning
		/// to the card list.
		/// </summary>
		public bool ShouldHideAddView
		{
			get
			{
				return _shouldHideAddView;
			}
			set
			{
				_shouldHideAddView = value;
				OnPropertyChanged("ShouldHideAddView");
			}
		}
		public bool ShouldShowAddOption
		{
			get
			{
				return _shouldShowAddOption;
			}
			set
			{
				_shouldShowAddOption = value;
				OnPropertyChanged("ShouldShowAddOption");

			}

		}


		int _expirationYearIndex = -1;

		int _expirationMonthIndex = -1;
		protected string _creditCard = "";


		/// <summary>
		/// Requires both picker indexes to be 0 or more, which ValidateViewModel checks before this
		/// runs. The date is the last day of the chosen month: year 2026 with month index 1 gives
		/// 28 Feb 2026.
		/// </summary>
		protected virtual void SetExpDate()
		{
			int expYear = PickerYears[ExpirationYearIndex];
			int expMonth = ExpirationMonthIndex + 1;
			ExpiryDate = new DateTime(expYear, expMonth, DateTime.DaysInMonth(expYear, expMonth));
		}

		private DateTime? _expiryDate;
		public virtual DateTime? ExpiryDate
		{
			get
			{
				return _expiryDate;
			}
			set
			{
				SetObservableProperty(ref _expiryDate, value);
			}
		}



		public virtual int ExpirationYearIndex
		{
			get
			{
				return _expirationYearIndex;
			}
			set
			{
				SetObservableProperty(ref _expirationYearIndex, value);
			}
		}

		public virtual int ExpirationMonthIndex
		{
			get
			{
				return _expirationMonthIndex;
			}
			set
			{
				SetObservableProperty(ref _expirationMonthIndex, value);
			}
		}



		private string _errorMessage;
		public string ErrorMessage
		{
			get
			{
				return _errorMessage;
			}
			set
			{
				SetObservableProperty(ref _errorMessage, value);
			}
		}




		/// <summary>
		/// Reading this property also copies the raw text into AccountNo, so any read overwrites
		/// AccountNo. The value returned is grouped in fours for display.
		/// </summary>
		public string CreditCard
		{
			get
			{
				AccountNo = _creditCard;

				return formatCreditCardNumber(_creditCard);
			}
			set
			{
				// Detection is cleared first, so it becomes true again only if the new value
				// passes validation.
				IsCardDetected = false;
				SetObservableProperty(ref _creditCard, value);
				validateCreditCardNumber();
			}
		}

		private string _cardTypeImage;
		public string CardTypeImage
		{
			get
			{
				return _cardTypeImage;
			}
			set
			{
				SetObservableProperty(ref _cardTypeImage, value);
			}
		}

		private bool _isCardDetected;
		public bool IsCardDetected
		{
			get
			{
				return _isCardDetected;
			}
			set
			{
				SetObservableProperty(ref _isCardDetected, value);
			}
		}

		private bool _isCardNumberEnabled;
		public bool IsCardNumberEnabled
		{
			get
			{
				return _isCardNumberEnabled;
			}
			set
			{
				SetObservableProperty(ref _isCardNumberEnabled, value);
			}
		}


		/// <summary>
		/// Detection needs both a pattern match and a Mod10 pass on the space-stripped number. On
		/// failure CardType and CardTypeImage keep their previous values.
		/// </summary>
		private void validateCreditCardNumber()
		{
			string detectedCardType = string.Empty;

			if (tryValidateCreditCardType(CreditCard.Replace(" ", string.Empty), out detectedCardType)
				 && CreditCardHelper.Mod10Check(CreditCard.Replace(" ", string.Empty)))
			{
				CardType = detectedCardType;
				IsCardDetected = true;
				CardTypeImage = CardType + ".png";
			}
		}


		/// <summary>
		/// Adds a space before every fourth character after the first. For example,
		/// "4111111111111111" becomes "4111 1111 1111 1111". Any spaces already in the input are
		/// removed first, so reformatting is stable.
		/// </summary>
		private string formatCreditCardNumber(string cardNumber)
		{

			if (string.IsNullOrEmpty(cardNumber))
			{
				return string.Empty;
			}


			string cleanCreditCard = cardNumber.Replace(" ", string.Empty);
			string formatedCreditCard = string.Empty;
			for (int i = 0; i < cleanCreditCard.Length; i++)
			{
				if (i != 0)
					if ((i + 1) % 4 == 1)
					{
						formatedCreditCard += " ";
					}

				formatedCreditCard += cleanCreditCard[i];
			}
			return formatedCreditCard;
		}

		string _key = null;
		public string Key
		{
			get
			{
				return _key;
			}
			set
			{
				SetObservableProperty(ref _key, value);

			}
		}


		private bool tryValidateCreditCardType(string cardNumber, out string cardType)
		{
			cardType = string.Empty;
			if (string.IsNullOrEmpty(cardNumber))
			{
				return false;
			}

			// When nothing matches, FirstOrDefault returns a default pair whose Value is null,
			// which the next check treats as no match.
			var cardNumberRegex = _creditCardRegexes.FirstOrDefault(x => Regex.IsMatch(cardNumber, x.Value));
			if (!string.IsNullOrEmpty(cardNumberRegex.Value))
			{
				cardType = cardNumberRegex.Key;
				return true;
			}
			return false;
		}

		/// <summary>
		/// A masked number starting "XXXX" together with a Key means an existing card is being
		/// edited, so number checks are skipped. Otherwise AccountNo, not the display text, is
		/// checked, and CardType is set only when both the pattern and Mod10 pass.
		/// </summary>
		public bool ValidateCard()
		{
			if (CreditCard.StartsWith("XXXX") && Key != null)
			{
				return true;
			}
			string detectedCardType = string.Empty;
			bool cardMatched = tryValidateCreditCardType(AccountNo.Replace(" ", ""), out detectedCardType);

			if (!cardMatched)
			{
				ToastManager.Instance.ShowToast(new Toast
				{
					Description = "Please enter a valid card number",
					Type = ToastNotificationType.Info,
					Title = "Card Number"
				});
				return false;
			}

			if (cardMatched && CreditCardHelper.Mod10Check(AccountNo.Replace(" ", "")))
			{
				CardType = detectedCardType;
				return true;
			}

			ToastManager.Instance.ShowToast(new Toast
			{
				Description = "Please enter a valid card number",
				Type = ToastNotificationType.Info,
				Title = "Card Number"
			});
			return false;
		}

		public bool ValidateExpiryDate()
		{
			// A null ExpiryDate makes this comparison false, so it passes. SubmitStoredPayment
			// calls SetExpDate first so a date is present.
			if (ExpiryDate < DateTime.Now.Date)
			{
				ToastManager.Instance.ShowToast(new Toast
				{
					Description = "Please select valid expiry date",
					Type = ToastNotificationType.Info,
					Title = "Expiry Date"
				});
				return false;
			}
			return true;
		}

		private List<PaymentTag> _gopaymentTypes;
		public List<PaymentTag> GoPaymentTypes
		{
			get
			{
				return _gopaymentTypes;
			}
			set
			{
				SetObservableProperty(ref _gopaymentTypes, value);
			}
		}

		bool _isPaymentDefault;
		public virtual bool IsPaymentDefault
		{
			get
			{
				return _isPaymentDefault;
			}
			set
			{
				SetObservableProperty(ref _isPaymentDefault, value);
			}
		}


		/// <summary>
		/// Looks up the tag by CardType, so ValidateCard or editCard must have set CardType to a
		/// code in GoPaymentTypes. When a masked card is edited, AccountNumber is sent as null. The
		/// expiry is written with a literal 'Z' suffix.
		/// </summary>
		protected void UpdateMemberStoredPayment()
		{
			var paymentTag = GoPaymentTypes.Where(u => u.PaymentMethodCode == CardType).FirstOrDefault();
			var paymentItem = new StoredPaymentUpdateItem
			{
				AccountName = NameOnCard.TrimEnd(),
				AccountNumber = (CreditCard.Substring(0, 4) == "XXXX" && Key != null) ? null : AccountNo.Replace(" ", ""),
				PaymentMethodType = paymentTag.PaymentMethodType,
				PaymentMethodCode = paymentTag.PaymentMethodCode,
				Default = IsPaymentDefault,
				Expiration = ExpiryDate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fffffff'Z'")
			};
			UserManager.Instance.StoredPaymentUpdateItem = paymentItem;
		}

		/// <summary>
		/// Fills the picker in GoPaymentTypes order and leaves nothing selected.
		/// </summary>
		public void SetupPaymentPicker(ICustomPicker picker)
		{
			picker.Items.Clear();
			foreach (var item in GoPaymentTypes)
			{
				picker.Items.Add(item.Name);
			}

			picker.SelectedIndex = -1;
		}



		public override bool ValidateViewModel()
		{
			if (string.IsNullOrEmpty(NameOnCard) || string.IsNullOrEmpty(AccountNo) || ExpirationYearIndex < 0 || ExpirationMonthIndex < 0)
			{
				ValidateRequiredField();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only the first empty field is reported, in the order number, name, expiry.
		/// SubmitStoredPayment then shows ErrorMessage in a toast.
		/// </summary>
		public void ValidateRequiredField()
		{

			if (string.IsNullOrEmpty(AccountNo))
			{
				displayError("Card Number");
			}
			else if (string.IsNullOrEmpty(NameOnCard))
			{
				displayError("Card Holder Name");
			}
			else if ((ExpirationYearIndex < 0 || ExpirationMonthIndex < 0))
			{
				displayError("Expiry Date");
			}
		}

		public void displayError(string field)
		{
			ErrorMessage = $"{field} cannot be empty.";
		}


		public virtual List<int> PickerYears { get; set; } = new List<int>();
		/// <summary>
		/// Four credit types are listed; BuildCards hides any stored "A1" card.
		/// </summary>
		private void populatePaymentTypes()
		{
			GoPaymentTypes.Add(new PaymentTag
			{
				PaymentMethodCode = "MA",
				Name = "Master Card",
				PaymentMethodType = PaymentMethodType.Credit
			});
			GoPaymentTypes.Add(new PaymentTag
			{
				PaymentMethodCode = "VC",
				Name = "Visa",
				PaymentMethodType = PaymentMethodType.Credit
			});
			GoPaymentTypes.Add(new PaymentTag
			{
				PaymentMethodCode = "A1",
				Name = "American Express",
				PaymentMethodType = PaymentMethodType.Credit
			});

			GoPaymentTypes.Add(new PaymentTag
			{
				PaymentMethodCode = "RC",
				Name = "Rupay",
				PaymentMethodType = PaymentMethodType.Credit
			});
		}

		/// <summary>
		/// IsBusy is reset on every exit path, including validation failures, both server paths,
		/// and the update path's catch. Toasts after an await are posted to the main thread.
		/// </summary>
		async protected void SubmitStoredPayment()
		{
			IsBusy = true;

			if (!ValidateViewModel())
			{
				ToastManager.Instance.ShowToast(new Toast
				{
					Description = ErrorMessage,
					Type = ToastNotificationType.Error,
					Title = "Error"
				});
				IsBusy = false;
				return;
			}

			// Must run after ValidateViewModel, which guarantees both indexes are valid, and
			// before ValidateExpiryDate, which reads the result.
			SetExpDate();
			if (!ValidateCard() || !ValidateExpiryDate())
			{
				IsBusy = false;
				return;
			}



			UpdateMemberStoredPayment();
			var test = UserManager.Instance.StoredPaymentUpdateItem;
			if (Key == null)
			{
				var result = await UserManager.Instance.AddMemberStoredPayment();
				IsBusy = false;
				if (!result.DidSucceed)
				{
					Device.BeginInvokeOnMainThread(() =>
					{
						ToastManager.Instance.ShowToast(new Toast
						{
							Description = result.ErrorMessage,
							Type = ToastNotificationType.Error,
							Title = AppResources.Error
						});
					});
				}
				else
				{
					// Assumes the card just added is the last item in the profile's forms of
					// payment, and checks that key for duplicates.
					var cardKey = UserManager.Instance.Profile.Person.FormsOfPayment.Items.LastOrDefault().Key;
					var dupResult = await _goResourceService.CheckForDuplicateCards(cardKey);
					// If the duplicate check returns null, no toast is shown and the view flags
					// stay as they were.
					if (dupResult != null)
					{
						if (dupResult.ResponseObject != null && dupResult.ResponseObject.hasDuplicateCard)
						{
							// A duplicate is removed from the local profile list before the
							// refresh, so it does not show in StoredCards.
							UserManager.Instance.Profile.Person.FormsOfPayment.Items.Remove(UserManager.Instance.Profile.Person.FormsOfPayment.Items.LastOrDefault());
							RefreshCards();
							Device.BeginInvokeOnMainThread(() =>
							{
								ToastManager.Instance.ShowToast(new Toast
								{
									Description = "Card already exist",
									Type = ToastNotificationType.Info,
									Title = "Info"
								});
							});
						}
						else
						{
							IsNoDataAvilable = false;
							ShouldHideAddView = false;
							ShouldShowAddOption = true;
							Device.BeginInvokeOnMainThread(() =>
							{
								ToastManager.Instance.ShowToast(new Toast
								{
									Description = "Card is added successfully",
									Type = ToastNotificationType.Success,
									Title = AppResources.SuccessText
								});
							});
						}
					}
				}

			}
			else
			{
				try
				{
					var result = await GoUserManagerService.GoInstance.UpdatePersonStoredPayment(Key);
					IsBusy = false;

					if (!result.DidSucceed)
					{
						Device.BeginInvokeOnMainThread(() =>
						{
							ToastManager.Instance.ShowToast(new Toast
							{
								Description = result.ErrorMessage,
								Type = ToastNotificationType.Error,
								Title = AppResources.Error
							});
						});
						return;
					}

					Device.BeginInvokeOnMainThread(() =>
					{
						ToastManager.Instance.ShowToast(new Toast
						{
							Description = "Card is updated successfully",
							Type = ToastNotificationType.Success,
							Title = AppResources.SuccessText
						});
					});
					ShouldShowAddOption = true;
					ShouldHideAddView = false;
					ClearFields();
				}
				catch (Exception ex)
				{
					GoAppCenter.Instance.SendException(ex);
					IsBusy = false;
				}
			}
		}

		/// <summary>
		/// Each read creates a new Command. Fields are cleared, which also nulls Key so the next
		/// submit is an add.
		/// </summary>
		public ICommand AddCommand
		{
			get
			{
				return new Command(() =>
				{
					ClearFields();
					if (!IsNoDataAvilable)
					{
						ShouldHideAddView = true;
					}
					else
					{
						ShouldHideAddView = false;
					}
					ShouldShowAddOption = false;
				});
			}
		}
		/// <summary>
		/// Clearing CreditCard runs validation, which fails on empty and leaves IsCardDetected
		/// false.
		/// </summary>
		private void ClearFields()
		{
			NameOnCard = string.Empty;
			AccountNo = string.Empty;
			CreditCard = string.Empty;
			ExpirationYearIndex = ExpirationMonthIndex = -1;
			NameOnCard = string.Empty;
			Key = null;
			IsCardNumberEnabled = true;
		}

		/// <summary>
		/// With no cards there is no list to return to, so the page is popped instead.
		/// </summary>
		public ICommand CancelCommand
		{
			get
			{
				return new Command(() =>
				{
					if (!IsNoDataAvilable)
					{
						ShouldHideAddView = false;
						ShouldShowAddOption = true;
					}
					else
					{
						ShouldHideAddView = true;
						ShouldShowAddOption = false;
						View.Navigation.PopAsync();
					}
				});
			}
		}
		/// <summary>
		/// The year index counts years from now. An expiry in 2028 read in 2026 gives index 2,
		/// which matches the picker only if PickerYears starts at the current year. AccountNo is
		/// assigned after CreditCard because validating CreditCard reads its getter, which
		/// overwrites AccountNo. IsCardDetected is forced true since a masked number will not pass
		/// validation. Disabling the number field keeps the masked value, so ValidateCard skips
		/// number checks for it.
		/// </summary>
		public async void editCard(StoredCard card)
		{
			NameOnCard = card.AccountName;
			CreditCard = card.CardNumber;
			AccountNo = card.AccountNumber;
			ExpirationYearIndex = card.Expiration.Year - DateTime.Now.Year;
			ExpirationMonthIndex = card.Expiration.Month - 1;
			CardType = card.PaymentMethodCode;
			IsCardDetected = true;
			CardTypeImage = CardType + ".png";
			Key = card.Key;
			ShouldHideAddView = true;
			ShouldShowAddOption = false;
			IsCardNumberEnabled = false;
		}

		/// <summary>
		/// StoredCards is rebuilt only when payments exist; otherwise it keeps its previous
		/// contents.
		/// </summary>
		private void UpdateStoredCardModel()
		{

			if (MemberHasPayments)
			{
				IsNoDataAvilable = false;
			}
			else
			{
				IsNoDataAvilable = true;
			}

			if (MemberHasPayments)
			{
				BuildCards();
			}

		}

		/// <summary>
		/// Replacing the whole collection raises one StoredCards change for bound views. Null
		/// entries and "A1" cards are skipped, and exceptions are reported, not rethrown.
		/// </summary>
		public void BuildCards()
		{
			try
			{
				var _cards = new List<StoredCard>();
				foreach (var fop in UserManager.Instance.Profile.Person.FormsOfPayment.Items)
				{
					if (fop != null && fop.PaymentMethodCode != "A1")
					{
						var _card = new StoredCard()
						{
							AccountName = fop.AccountName,
							AccountNumber = fop.AccountNumber,
							AccountNumberID = fop.AccountNumberID,
							Default = fop.Default,
							Expiration = fop.Expiration,
							Key = fop.Key,
							PaymentMethodCode = fop.PaymentMethodCode,
							PaymentMethodType = fop.PaymentMethodType,
							PersonFOPID = fop.PersonFOPID,
							PersonID = fop.PersonID
						};
						_cards.Add(_card);
					}
				}
				StoredCards = new ObservableCollection<StoredCard>(_cards);
			}
			catch (Exception ex)
			{
				GoAppCenter.Instance.SendException(ex);
			}
		}

		/// <summary>
		/// The form opens when the profile has at most one form of payment or is missing, because a
		/// null from the ?. chain makes the comparison false. More than one returns to the list.
		/// Fields are cleared in both cases.
		/// </summary>
		public void RefreshCards()
		{
			try
			{
				BuildCards();
				IsNoDataAvilable = !MemberHasPayments;
				if (!(UserManager.Instance.Profile?.Person?.FormsOfPayment?.Items?.Count > 1))
				{
					ShouldShowAddOption = false;
					ShouldHideAddView = true;
					ClearFields();
				}
				else
				{
					ShouldShowAddOption = true;
					ShouldHideAddView = false;
					ClearFields();
				}
			}
			catch (Exception ex)
			{
				GoAppCenter.Instance.SendException(ex);
			}
		}
	}
}
