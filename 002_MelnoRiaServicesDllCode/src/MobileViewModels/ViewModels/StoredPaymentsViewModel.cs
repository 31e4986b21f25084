/*
 * Shows the member's stored payment cards: it reads them from the user profile, selects one, and
 * copies its details into bindable properties, including a flag for cards near expiry. Init fills
 * a fixed three-entry card-type list, runs RefreshValues, then subscribes to added and deleted
 * messages. Each message refreshes the state and raises TravelDocEventHandler with the message
 * name. SetupPaymentPicker fills a picker, binds its selection to SelectedPaymentIndex, and
 * repopulates the details when the selection changes. Deletion goes through UserManager with the
 * selected key, and OnCleanUp removes the subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using MelnoRia.Services.DllCode.ViewAbstractions.Utilities;
using Plugin.Toasts;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels 
{
	public class StoredPaymentsViewModel : BaseViewModel, IStoredPaymentsViewModel
    {
		#region Properties

        #region Private Data

        private string _accountNo;
        private string _cardType;
        private string _defaultPaymentText;
        private string _expiryDate;
        private bool _isExpiring;
        private bool _memberHasPayments;
        private string _nameOnCard;
        private List<PaymentTag> _paymentTypes;
        private int _selectedPaymentIndex;

        #endregion

        /// <summary>
        /// When false, PopulateProperties leaves the display properties unchanged.
        /// </summary>
        public virtual bool MemberHasPayments { 
            get => _memberHasPayments;
            set => SetObservableProperty(ref _memberHasPayments, value);
        }
        public virtual string DefaultPaymentText
        { 
            get => _defaultPaymentText;
            set => SetObservableProperty(ref _defaultPaymentText, value);
        }
        /// <summary>
        /// True when the selected card's expiration is 90 days or less from today, which includes
        /// cards already expired.
        /// </summary>
        public virtual bool IsExpiring
        { 
            get => _isExpiring;
            set => SetObservableProperty(ref _isExpiring, value);

        }
        /// <summary>
        /// Filled only by populatePaymentTypes with the codes MC, VI and AX. Other codes get a null
        /// card type name.
        /// </summary>
        public virtual List<PaymentTag> PaymentTypes 
        {
            get => _paymentTypes;
            set => SetObservableProperty(ref _paymentTypes, value);
        }
        /// <summary>
        /// Assigned the profile's own Items list, or a new empty list, and not observable.
        /// </summary>
        public virtual List<PersonFOP> MemberFormsOfPayment { get; set; }

        public virtual string NameOnCard {
			get => _nameOnCard;
            set => SetObservableProperty(ref _nameOnCard, value);
        }
        public virtual string CardType {
			get => _cardType;
            set => SetObservableProperty(ref _cardType, value);
        }
        public virtual string AccountNo {
			get => _accountNo;
            set => SetObservableProperty(ref _accountNo, value);
        }
        public virtual string ExpiryDate {
			get => _expiryDate;
            set => SetObservableProperty(ref _expiryDate, value);
        }

        /// <summary>
        /// Negative values are ignored, so a picker reset to -1 or a FindIndex miss keeps the
        /// previous index.
        /// </summary>
        public virtual int SelectedPaymentIndex
        {
            get => _selectedPaymentIndex;
            set
            {
                if (value >= 0)
                {
                    SetObservableProperty(ref _selectedPaymentIndex, value);
                }
            }    
        }

        public virtual string SelectedPaymentKey { get; set; }

        public virtual System.Windows.Input.ICommand HomeCommand { get; set; }

        #endregion

        public StoredPaymentsViewModel() : base(false, false) { }

        #region Events

        public virtual event EventHandler<MemberChangeEventArgs> TravelDocEventHandler;

        #endregion

        #region Public Methods

        public override void Init()
        {
            base.Init();

            HomeCommand = Commands.NavigateHomeCommand;

            // The list is created here and filled before RefreshValues, because PopulateProperties
            // looks up card names in it.
            PaymentTypes = new List<PaymentTag>();
            populatePaymentTypes();

            RefreshValues();
            SubscribeToEvents();
        }

        /// <summary>
        /// Passes the message name, such as "Stored_Payment_Deleted", to listeners.
        /// </summary>
        public virtual void OnMemberTravelDocChanged(string eventType)
        {
            if (TravelDocEventHandler != null)
            {
                var eventArgs = new MemberChangeEventArgs(eventType);
                TravelDocEventHandler(this, eventArgs);
            }
        }

        public override void OnCleanUp()
        {
            // Removes this instance's message subscriptions before base cleanup runs.
            UnSubscribeToEvents();
            base.OnCleanUp();
        }

        /// <summary>
        /// A negative selectedIndex, the default, uses SelectedPaymentIndex. Otherwise it must be a
        /// valid index into MemberFormsOfPayment.
        /// </summary>
        public virtual void PopulateProperties(int selectedIndex = -1)
        {
            if (MemberHasPayments)
            {
                var selectedPayment = selectedIndex < 0 ? MemberFormsOfPayment[SelectedPaymentIndex] : MemberFormsOfPayment[selectedIndex];

                if (selectedPayment != null)
                {
                    NameOnCard = selectedPayment.AccountName;
					CardType = PaymentTypes.FirstOrDefault(p => p.PaymentMethodCode == selectedPayment.PaymentMethodCode)?.Name;
					AccountNo = selectedPayment.AccountNumber;
					// Expiry is shown as two-digit month and four-digit year.
					ExpiryDate = selectedPayment.Expiration.ToString("MM/yyyy");
                    DefaultPaymentText = selectedPayment.Default ? AppResources.Default : AppResources.NotDefault;
                    SelectedPaymentKey = selectedPayment.Key;

                    // Compares the time left against 90 days. An expiration 60 days ahead gives 60
                    // ≤ 90, so the flag is true; one 120 days ahead gives false.
                    if (selectedPayment.Expiration.Subtract(DateTime.Today) <= TimeSpan.FromDays(90))
                    {
                        IsExpiring = true;
                    }
                    else
                    {
                        IsExpiring = false;
                    }
                }
            }
        }

        /// <summary>
        /// The key is set on the shared StoredPaymentUpdateItem first, because the delete call
        /// reads it from there. Because the method is async void, callers cannot await it.
        /// </summary>
        public async virtual void DeletePayment()
        {
            IsBusy = true;

            UserManager.Instance.StoredPaymentUpdateItem.Key = SelectedPaymentKey;
            var result = await UserManager.Instance.DeleteMemberStoredPayment();

            IsBusy = false;

            if (!result.DidSucceed)
            {
                // A server message, when present, is shown as an error toast. Otherwise the
                // standard error toast is built from the result.
                if (!string.IsNullOrEmpty(result.ErrorMessage))
                {

                    var toast = new Toast
                    {
                        Type = global::Plugin.Toasts.ToastNotificationType.Error,
                        Title = AppResources.Error,
                        Description = result.ErrorMessage
                    };
                    ToastManager.Instance.ShowToast(toast);
                }
                else
                {
                    ToastManager.Instance.ShowToast(Toast.GenerateStandardErrorToast(result));
                }
            }
        }

        /// <summary>
        /// Entries follow MemberFormsOfPayment order, so picker positions are list indexes. An
        /// account "ABCD123456" of type VI becomes "Visa", the ending text, "3456", and the
        /// month/year of expiry.
        /// </summary>
        public virtual void SetupPaymentPicker(bool paymentJustAdded, ICustomPicker PaymentsPicker)
        {
            PaymentsPicker.Items.Clear();

            if (MemberFormsOfPayment != null)
            {
                foreach (var payment in MemberFormsOfPayment)
                {
                    var paymentType = PaymentTypes?.FirstOrDefault(p => p.PaymentMethodCode == payment.PaymentMethodCode)?.Name;
                    // Takes the last four characters, so this relies on account numbers being at
                    // least four characters long.
                    var endingIn = payment.AccountNumber.Substring((payment.AccountNumber.Length - 4), 4);

                    PaymentsPicker.Items.Add(paymentType + " " + AppResources.PaymentEnding + " " + endingIn + ", " +
                                             payment.Expiration.ToString("MM/yyyy") + ")");
                }
            }

            ((View)PaymentsPicker).SetBinding(Picker.SelectedIndexProperty, nameof(SelectedPaymentIndex));

			// After an addition the picker jumps to the last entry, matching
			// SetNewlyAddedDocValues.
			if (paymentJustAdded)
			{
				PaymentsPicker.SelectedIndex = PaymentsPicker.Items.Count - 1;
			}

            // Repopulates from SelectedPaymentIndex, which the binding above keeps in step with
            // the picker. A selection of -1 is skipped.
            PaymentsPicker.SelectedIndexChanged += (object sender, EventArgs args) =>
            {
                if (((Picker)sender).SelectedIndex >= 0)
                {
                    PopulateProperties();
                }
            };
        }
        #endregion

        #region Private Methods

        private void populatePaymentTypes()
        {
            PaymentTypes.Add(new PaymentTag
            {
                PaymentMethodCode = "MC",
                Name = "Master Card",
                PaymentMethodType = MobileAbstractions.Utilities.Enumerations.PaymentMethodType.ExternalAccount
            });
            PaymentTypes.Add(new PaymentTag
            {
                PaymentMethodCode = "VI",
                Name = "Visa",
                PaymentMethodType = MobileAbstractions.Utilities.Enumerations.PaymentMethodType.ExternalAccount
            });
            PaymentTypes.Add(new PaymentTag
            {
                PaymentMethodCode = "AX",
                Name = "American Express",
                PaymentMethodType = MobileAbstractions.Utilities.Enumerations.PaymentMethodType.ExternalAccount
            });
        }

        /// <summary>
        /// Selects the default card, or 0 when none is marked default. FindIndex matches on account
        /// number and method code, so the first entry with that pair wins.
        /// </summary>
        private void initializeSelectedIndexes()
        {
            var defaultStoredPayment = MemberFormsOfPayment?.FirstOrDefault(p => p.Default);

            SelectedPaymentIndex = defaultStoredPayment != null ?
                        MemberFormsOfPayment.FindIndex(p => p.AccountNumber == defaultStoredPayment.AccountNumber &&
                                                        p.PaymentMethodCode == defaultStoredPayment.PaymentMethodCode)
                        : 0;
        }

        /// <summary>
        /// A null or empty profile collection yields an empty list and false, so later lookups
        /// never see null.
        /// </summary>
        private void populateMemberStoredPayments()
        {
            if (UserManager.Instance.Profile.Person.FormsOfPayment != null && UserManager.Instance.Profile.Person.FormsOfPayment.Items.Count > 0)
            {
                MemberFormsOfPayment = UserManager.Instance.Profile.Person.FormsOfPayment.Items;
                MemberHasPayments = true;
            }
            else
            {
                MemberFormsOfPayment = new List<PersonFOP>();
                MemberHasPayments = false;
            }
        }

        /// <summary>
        /// An addition shows the newest card. A deletion reselects the default.
        /// </summary>
        protected virtual void SubscribeToEvents()
        {
            MessagingCenter.Subscribe<UserManagerServiceHelper>(this, "Stored_Payment_Added", (sender) =>
            {
                SetNewlyAddedDocValues();
                OnMemberTravelDocChanged("Stored_Payment_Added");
            });

            MessagingCenter.Subscribe<UserManagerServiceHelper>(this, "Stored_Payment_Deleted", (sender) =>
            {
                RefreshValues();
                OnMemberTravelDocChanged("Stored_Payment_Deleted");
            });
        }

        protected virtual void UnSubscribeToEvents()
        {
            MessagingCenter.Unsubscribe<UserManagerServiceHelper>(this, "Stored_Payment_Added");
            MessagingCenter.Unsubscribe<UserManagerServiceHelper>(this, "Stored_Payment_Deleted");
        }

        protected virtual void RefreshValues()
        {
            // The list must be filled before the index is chosen, and the index must be chosen
            // before the fields are copied.
            populateMemberStoredPayments();
            initializeSelectedIndexes();
            PopulateProperties();
        }

        /// <summary>
        /// The index is reset to the default, but the fields shown are those of the last card, e.g.
        /// index 2 of 3.
        /// </summary>
        protected virtual void SetNewlyAddedDocValues()
        {
            populateMemberStoredPayments();
            initializeSelectedIndexes();
            PopulateProperties(MemberFormsOfPayment.Count - 1);
        }

        #endregion
	}
}
