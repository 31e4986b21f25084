/*
 * View model for adding or editing a stored payment card. It collects the holder name, card number
 * and expiry, either typed in or filled from a camera scan. It shows the number in groups of four
 * and detects the card type from a regex table plus a Mod10 check. SubmitStoredPayment checks
 * required fields, builds the expiry date, then validates the card and the date. It then places an
 * update item on UserManager and either adds a new card, followed by a server duplicate check, or
 * updates the card identified by Key. The typed number lives in _creditCard and is copied into
 * AccountNo each time CreditCard is read, so checks that use AccountNo depend on that getter
 * having run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Windows.Input;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Views.Pages;
using Newtonsoft.Json;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;
using Quabevik.MelnoRia.Services.Interfaces;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services;
using Quabevik.MelnoRia.Services.Services;
using System.Linq.Expressions;
using MelnoRia.Services.DllCode.MobileServices.Models.Member;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoMemberStoredPaymentViewModel : global::MelnoRia.Services.DllCode.MobileViewModels.ViewModels.MemberStoredPaymentViewModel, IGoMemberStoredPaymentViewModel
    {
        IGoResourceService _goResourceService;
        /// <summary>
        /// Maps a payment method code to the pattern a space-free number must fully match; for
        /// example, "VC" accepts a 4 followed by 12 digits (13 in total) or by 15 digits (16 in
        /// total). The codes match PaymentMethodCode values in populatePaymentTypes, but "A1" has
        /// no entry here, so type detection can never produce it.
        /// </summary>
        private readonly IDictionary<string, string> _creditCardRegexes = new Dictionary<string, string>
        {
            { "MA",   "^(?:5[1-5][0-9]{2}|222[1-9]|22[3-9][0-9]|2[3-6][0-9]{2}|27[01][0-9]|2720)[0-9]{12}$"},
            { "VC",   "^4[0-9]{12}(?:[0-9]{3})?$"},
            { "RC",   "^[123569][01259][01236789][0-9]{13}$"}
        };
        public GoMemberStoredPaymentViewModel()
        {
            // Starting from an empty string means the first read of CreditCard copies "" rather
            // than null into AccountNo.
            _creditCard = "";
            StoredPaymentSubmitCommand = new Command(SubmitStoredPayment);
            ValidateCreditCardNumberCommand = new Command(validateCreditCardNumber);
            CardScannerTapGestureCommand = new Command(ScanCardAndFill);
            _goResourceService = DependencyService.Get<IGoResourceService>();
        }

        Quabevik.MelnoRia.Services.Models.StoredCard _editCard;
        public Quabevik.MelnoRia.Services.Models.StoredCard EditCardModel
        {
            get { return _editCard; }
            set { _editCard = value;
                OnPropertyChanged("EditCardModel");
            }
        }

        /// <summary>
        /// Runs as async void, so every failure is caught here and reported rather than thrown to
        /// the caller. Missing scan fields become empty strings. Setting CreditCard also runs type
        /// detection. An expiry of "07/29" splits into month 7 and year 2029, giving
        /// ExpirationMonthIndex 6 and the position of 2029 in PickerYears. Text with no slash or
        /// non-numeric parts throws and ends in the catch.
        /// </summary>
        private async void ScanCardAndFill()
        {
            try
            {
                var cardDetails = await Plugin.PayCards.CrossPayCards.Current.ScanAsync();
                var cardHolderName = cardDetails?.HolderName ?? "";
                var cardNumber = cardDetails?.CardNumber ?? "";
                NameOnCard = cardHolderName;
                CreditCard = cardNumber;
                AccountNo = cardNumber;
                
                if (string.IsNullOrEmpty(cardDetails?.ExpirationDate) == false)
                {
                    var cardExpiryDetails = cardDetails.ExpirationDate.Split('/');
                    var expiryMonth = Convert.ToInt32(cardExpiryDetails[0]);
                    var expiryYear = Convert.ToInt32("20" + cardExpiryDetails[1]);
                    ExpirationYearIndex = PickerYears.IndexOf(expiryYear);
                    ExpirationMonthIndex = expiryMonth - 1;
                }
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        string _cardType;
        public string GoCardType
        {
            get { return _cardType; }
            set
            {
                SetObservableProperty(ref _cardType,value);
            }
        }
        /// <summary>
        /// Raw number as entered or scanned, which may contain spaces; grouping is applied only
        /// when CreditCard is read.
        /// </summary>
        protected string _creditCard;
        bool _isEdit;
        public bool IsEdit
        {
            get { return _isEdit; }
            set { _isEdit = value;
                OnPropertyChanged("IsEdit");
            }
        }

        bool _isCardDetected;
        public bool IsCardDetected
        {
            get { return _isCardDetected; }
            set { SetObservableProperty(ref _isCardDetected, value); }
        }

        string _key;
        public string Key
        {
            get { return _key; }
            set { SetObservableProperty(ref _key, value); }
        }

        string _addbutton;
        public string AddButton
        {
            get { return _addbutton; }
            set { SetObservableProperty(ref _addbutton, value); }
        }

        string _primaryHeading;
        public string PrimaryHeading
        {
            get { return _primaryHeading; }
            set { SetObservableProperty(ref _primaryHeading, value); }
        }

        /// <summary>
        /// Has a side effect: a null AccountNo is replaced with an empty string before spaces are
        /// stripped.
        /// </summary>
        public string RawCreditCardNumber
        {
            get
            {
                if (AccountNo == null)
                {
                    AccountNo = string.Empty;
                }

                return AccountNo.Replace(" ", string.Empty);
            }
        }	   	

        ICommand _validateCreditCardNumberCommand;
        public ICommand ValidateCreditCardNumberCommand
        {
            get { return _validateCreditCardNumberCommand; }
            set { SetObservableProperty(ref _validateCreditCardNumberCommand, value); }
        }

        /// <summary>
        /// Strips the display spaces before matching. It only sets values on success, so a failing
        /// number leaves the previous CardType and CardTypeImage in place. Only IsCardDetected is
        /// cleared, and that happens in the CreditCard setter. A Visa match gives the image name
        /// "VC.png".
        /// </summary>
        void validateCreditCardNumber()
        {
            string cardType;
            if (tryValidateCreditCardType(CreditCard.Replace(" ", string.Empty), out cardType) && CreditCardHelper.Mod10Check(CreditCard.Replace(" ", string.Empty)))
            {
                CardType = cardType;
                IsCardDetected = true;
                CardTypeImage = CardType + ".png";
            }
        }

        public string CreditCard
        {
            get
            {
                // Reading the property keeps AccountNo in step with the raw number; ValidateCard,
                // ValidateViewModel and UpdateMemberStoredPayment read AccountNo rather than
                // _creditCard.
                AccountNo = _creditCard;
                return formatCreditCardNumber(_creditCard);
            }
            set
            {
                // The flag is cleared before revalidation, so a number that no longer passes
                // leaves the card undetected.
                IsCardDetected = false;
                SetObservableProperty(ref _creditCard, value);
                validateCreditCardNumber();
            }
        }
        /// <summary>
        /// Inserts a space before every index divisible by 4 except 0; ((i + 1) % 4 == 1) is the
        /// same test as i % 4 == 0. A 16-digit number becomes four groups of four, and a 13-digit
        /// number becomes "dddd dddd dddd d".
        /// </summary>
        private string formatCreditCardNumber(string cardNumber)
        {
            if (string.IsNullOrEmpty(cardNumber))
            {
                return string.Empty;
            }

            var num = cardNumber.Replace(" ", string.Empty);

            var formattedCardNumber = string.Empty;
            for (int i = 0; i < num.Length; i++)
            {
                if (i != 0 && ((i + 1) % 4 == 1))
                {
                    formattedCardNumber += " ";
                }

                formattedCardNumber += num[i].ToString();
            }
            return formattedCardNumber;
        }

        public ICommand CameraTapGestureRecognizer { get; set; }

		string _cardTypeImage;
		public string CardTypeImage
		{
			get { return _cardTypeImage; }
			set { SetObservableProperty(ref _cardTypeImage, value); }
		}

		List<PaymentTag> _gopaymentTypes;
        public virtual List<PaymentTag> GoPaymentTypes
        {
            get { return _gopaymentTypes; }
            set { SetObservableProperty(ref _gopaymentTypes, value); }
        }
        
        /// <summary>
        /// The base initialisation runs first. A fresh list is then created, so calling Init again
        /// replaces the payment types rather than appending duplicates.
        /// </summary>
        public override void Init()
        {
            base.Init();
            GoPaymentTypes = new List<PaymentTag>();
            populatePaymentTypes();
        }

        /// <summary>
        /// Picker entries follow the order of GoPaymentTypes. The selection is reset to -1 so that
        /// no type is preselected.
        /// </summary>
        public override void SetupPaymentPicker(ICustomPicker picker)
        {
            picker.Items.Clear();
            foreach (var paymentTag in GoPaymentTypes)
            {
                picker.Items.Add(paymentTag.Name);
            }
            picker.SelectedIndex = -1;
        }
        public MemberStoredPaymentPage View { get; set; }
        string _errorMessage;
        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { SetObservableProperty(ref _errorMessage, value); }
        }

        

        /// <summary>
        /// The order matters. Required-field checks come first so the picker indices are known to
        /// be non-negative before SetExpDate uses them. SetExpDate must run before
        /// ValidateExpiryDate and UpdateMemberStoredPayment, which both read ExpiryDate.
        /// ValidateCard sets CardType, and UpdateMemberStoredPayment looks that up. IsBusy is
        /// cleared on every early return.
        /// </summary>
        protected override async void SubmitStoredPayment()
        {

            this.IsBusy = true;
            if (!ValidateViewModel())
            {
                ToastManager.Instance.ShowToast(new Toast { Description = ErrorMessage, Type = Plugin.Toasts.ToastNotificationType.Error, Title = "Error" });
                this.IsBusy = false;
				return;
            }
            SetExpDate();   
            if (!ValidateCard() || !ValidateExpiryDate())
            {
                this.IsBusy = false;
                return;
            }
            UpdateMemberStoredPayment();
            var paymentViewModel = UserManager.Instance.StoredPaymentUpdateItem;

            // A null Key means a new card is being added; otherwise Key identifies the stored card
            // to update.
            if (Key == null)
            {
                var result = await UserManager.Instance.AddMemberStoredPayment();
                this.IsBusy = false;
                if (result.DidSucceed == false)
                {
                    // Toasts are marshalled to the main thread because the code after the await
                    // may resume elsewhere.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        ToastManager.Instance.ShowToast(new Toast { Description = result.ErrorMessage, Type = Plugin.Toasts.ToastNotificationType.Error, Title = GoHelper.GetResourceString("Error") });

                    });
                }
                else
                {
                    // Takes the newly added card to be the last item in the profile's forms of
                    // payment and asks the server whether it duplicates an existing one.
                    var itemKey = UserManager.Instance.Profile.Person.FormsOfPayment.Items.LastOrDefault().Key;
                    var CardResponse = await _goResourceService.CheckForDuplicateCards(itemKey);

                    if (CardResponse != null)
                    {
                        // On a duplicate, the local copy is removed and a "REFRESHCARDS" message
                        // is sent so that subscribers reload the card list. A null response
                        // produces no toast at all.
                        if(CardResponse.ResponseObject != null && CardResponse.ResponseObject.hasDuplicateCard == true)
                        {
                            UserManager.Instance.Profile.Person.FormsOfPayment.Items.Remove(UserManager.Instance.Profile.Person.FormsOfPayment.Items.LastOrDefault());
                            MessagingCenter.Send<IGoMemberStoredPaymentViewModel>(this, "REFRESHCARDS");
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                ToastManager.Instance.ShowToast(new Toast { Description = "Card already exist", Type = Plugin.Toasts.ToastNotificationType.Info, Title = GoHelper.GetResourceString("Error") });

                            });
                        }
                        else
                        {
                            Device.BeginInvokeOnMainThread(() =>
                            {
                                ToastManager.Instance.ShowToast(new Toast { Description = "Card is added successfully", Type = Plugin.Toasts.ToastNotificationType.Success, Title = GoHelper.GetResourceString("SuccessText") });
                            });
                        }
                    }
                    
                }
            }
            else
            {
                // Update failures are reported and IsBusy is cleared so the screen does not stay
                // busy.
                try
                {
                    var result = await GoUserManagerService.GoInstance.UpdatePersonStoredPayment(Key);
                    this.IsBusy = false;
                    if (result.DidSucceed == false)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            ToastManager.Instance.ShowToast(new Toast { Description = result.ErrorMessage, Type = Plugin.Toasts.ToastNotificationType.Error, Title = GoHelper.GetResourceString("Error") });

                        });

                    }
                    else
                    {
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            ToastManager.Instance.ShowToast(new Toast { Description = "Card is updated successfully", Type = Plugin.Toasts.ToastNotificationType.Success, Title = GoHelper.GetResourceString("SuccessText") });
                        });
                    }
                }
                catch (Exception ex)
                {

                    GoAppCenter.Instance.SendException(ex);
                    this.IsBusy = false;
                }
                
                
            }

        }

        protected override void UpdateMemberStoredPayment()
        {
            // Finds the PaymentTag whose code equals the CardType set by ValidateCard.
            var paymentType = GoPaymentTypes.Where(u => u.PaymentMethodCode == CardType).FirstOrDefault();
            var storedPayment = new StoredPaymentUpdateItem
            {
                AccountName = NameOnCard,
                AccountNumber = (CreditCard.Substring(0,4) == "XXXX" && Key!=null)? null: AccountNo.Replace(" ", ""),
                PaymentMethodType = paymentType.PaymentMethodType,
                PaymentMethodCode = paymentType.PaymentMethodCode,
                Default = IsPaymentDefault,
                Expiration = ExpiryDate.Value.ToString("yyyy-MM-dd'T'HH:mm:ss.fffffff'Z'"),

            };
            UserManager.Instance.StoredPaymentUpdateItem = storedPayment;
        }
        /// <summary>
        /// A masked number on an existing card is accepted unchanged. Otherwise the space-free
        /// AccountNo must match a type pattern and pass Mod10. Both failures show the same toast,
        /// and only success updates CardType.
        /// </summary>
        public bool ValidateCard()
        {
            if (CreditCard.StartsWith("XXXX", StringComparison.Ordinal) && Key != null)
            {
                return true;
            }
            string cardType;

            var IsValidCardType = tryValidateCreditCardType(AccountNo.Replace(" ", ""), out cardType);
            if (IsValidCardType == false)
            {
                ToastManager.Instance.ShowToast(new Toast { Description = "Please enter a valid card number", Type = Plugin.Toasts.ToastNotificationType.Info, Title = "Card Number" });
                return false;
            }

            if (IsValidCardType && CreditCardHelper.Mod10Check(AccountNo.Replace(" ", "")))
            {
                CardType = cardType;
                return true;
            }
            else
            {
                ToastManager.Instance.ShowToast(new Toast { Description = "Please enter a valid card number", Type = Plugin.Toasts.ToastNotificationType.Info, Title = "Card Number" });
                return false;                
            }
        }

        
        /// <summary>
        /// Defines the names shown in the picker and the codes used to map a detected type back to
        /// a payment method type.
        /// </summary>
        private void populatePaymentTypes()
        {
            GoPaymentTypes.Add(new PaymentTag { PaymentMethodCode = "MA", Name = "Master Card", PaymentMethodType = global::MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.PaymentMethodType.CreditCard });
            GoPaymentTypes.Add(new PaymentTag { PaymentMethodCode = "VC", Name = "Visa", PaymentMethodType = global::MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.PaymentMethodType.CreditCard });
            GoPaymentTypes.Add(new PaymentTag { PaymentMethodCode = "A1", Name = "American Express", PaymentMethodType = global::MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.PaymentMethodType.CreditCard });
            GoPaymentTypes.Add(new PaymentTag { PaymentMethodCode = "RC", Name = "Rupay", PaymentMethodType = global::MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations.PaymentMethodType.CreditCard }); 
        }
        /// <summary>
        /// ExpiryDate is the last day of the chosen month, so a card expiring in the current month
        /// passes until that month ends. A null ExpiryDate makes the lifted comparison false, which
        /// also passes.
        /// </summary>
        public bool ValidateExpiryDate()
        {
            if(ExpiryDate < DateTime.Now.Date)
            {
                ToastManager.Instance.ShowToast(new Toast { Description = "Please select valid expiry date", Type = Plugin.Toasts.ToastNotificationType.Info, Title = "Expiry Date" });
                return false;
            }
            return true;
        }
        private bool tryValidateCreditCardType(string cardNumber, out string cardType)
        {
            cardType = string.Empty;
            if (string.IsNullOrEmpty(cardNumber))
            {
                return false;
            }

            // When nothing matches, FirstOrDefault returns a default pair whose Value is null,
            // which the empty-string check treats as no match.
            var cardRegExMatch = _creditCardRegexes.FirstOrDefault(x => Regex.IsMatch(cardNumber, x.Value));
            if (!string.IsNullOrEmpty(cardRegExMatch.Value))
            {
                cardType = cardRegExMatch.Key;
                return true;
            }

            return false;
        }

        /// <summary>
        /// A negative picker index means no year or month has been chosen. ValidateRequiredField is
        /// called only to put a message into ErrorMessage.
        /// </summary>
        public override bool ValidateViewModel()
        {
            if (string.IsNullOrEmpty(NameOnCard) || string.IsNullOrEmpty(AccountNo) || ExpirationYearIndex < 0 || ExpirationMonthIndex < 0)
            { ValidateRequiredField(); return false; }
            return true;
        }
        /// <summary>
        /// Reports only the first missing field, checked in this order: card number, holder name,
        /// expiry.
        /// </summary>
        public void ValidateRequiredField()
        {
            if (string.IsNullOrEmpty(AccountNo)) { displayError("Card Number"); return; }
            else if (string.IsNullOrEmpty(NameOnCard)) { displayError("Card Holder Name"); return; }
            else if (ExpirationYearIndex < 0 || ExpirationMonthIndex < 0) { displayError("Expiry Date"); return; }
        }
        public void displayError(string field)
        {
            // For example, "Card Number cannot be empty."
            ErrorMessage = string.Format("{0} cannot be empty.", field);
        }

        public bool IsCardAlreadyAdded()
        {
            // Compares AccountNo exactly against each stored AccountNumber. It returns false when
            // the person, forms of payment or items are null.
            return UserManager.Instance.Profile.Person?.FormsOfPayment?.Items?.Any(u => u.AccountNumber == AccountNo) ?? false;
        }

        /// <summary>
        /// Expects both picker indices to be valid, because an out-of-range index throws. The date
        /// is set to the last day of the month: a year index pointing at 2028 with month index 1
        /// gives 29 February 2028.
        /// </summary>
        protected virtual void SetExpDate()
        {
                int year = PickerYears[ExpirationYearIndex];
                int month = ExpirationMonthIndex +1 ;

                ExpiryDate = new DateTime(year , month, DateTime.DaysInMonth(year, month));
                return;
		}
    }
}
