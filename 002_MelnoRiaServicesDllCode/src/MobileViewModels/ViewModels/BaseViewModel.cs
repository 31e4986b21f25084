/*
 * Common base for screen view models. It stores observable properties and raises PropertyChanged
 * only on real changes, follows the booking total from the price summary, and relays member login
 * and logout messages as MemberChanged events. The constructor chooses which MessagingCenter
 * subscriptions to make and then calls the virtual Init. OnCleanUp, also reached through
 * OnDestroy, removes those subscriptions again. Most members are virtual hooks with neutral
 * defaults that screens override.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Utilities;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    /// <summary>
    /// Base of the screen view models: observable properties, busy state, price totals and the
    /// member login/logout messages turned into MemberChanged events.
    /// </summary>
    public class BaseViewModel : IBaseViewModel
    {
        /// <summary>
        /// Message names sent by UserManagerServiceHelper that count as a member change. Subscribe
        /// and unsubscribe both walk this same list, so a name added here is handled by both.
        /// </summary>
        private static readonly string[] MemberEvents =
            { "Login_Successful", "Logout_Successful", "Register_Successful", "Restore_Login_Successful" };

        /// <summary>
        /// Text of the navigation bar's back button.
        /// </summary>
        public static string DefaultBackButtonTitle { get; set; } = "Back";

        private string _currency;
        private string _icon;
        private bool _isBusy;
        private string _promotionCode;
        private decimal _quotedAmount;
        private bool _shouldAllowSlidingMenu = true;
        private string _subtitle;
        private string _title;
        private decimal _totalCost;
        private string _totalCostWithCurrency;

        /// <summary>
        /// Screens that show the booking total follow the price summary that managers announce on
        /// the PRICESUMMARY topic; member events arrive through OnMemberChanged. Init runs last.
        /// </summary>
        public BaseViewModel(bool subscribeToPriceSummary = true, bool subscribeToMemberChanges = true)
        {
            if (subscribeToPriceSummary)
            {
                // Only messages sent by a BaseManager on this topic reach the handler, which
                // rereads the summary from BookingManager instead of using the sender.
                MessagingCenter.Subscribe<BaseManager>(this, Constants.Topics.PRICESUMMARY, (sender) => OnPriceSummaryChanged());
            }

            if (subscribeToMemberChanges)
            {
                SubscribeToMemberChangeEvents();
            }

            // Init runs inside the base constructor. A derived class's field initializers have
            // already run, but its own constructor body has not, so an override cannot rely on
            // values that body sets.
            Init();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<MemberChangeEventArgs> MemberChanged;

        public virtual string Currency
        {
            get => _currency;
            set => SetObservableProperty(ref _currency, value);
        }

        public virtual string Icon
        {
            get => _icon;
            set => SetObservableProperty(ref _icon, value);
        }

        public virtual bool IsBusy
        {
            get => _isBusy;
            set => SetObservableProperty(ref _isBusy, value);
        }

        public virtual Action<object> OnGlobalMenuSelect { get; set; }

        public virtual string PromotionCode
        {
            get => _promotionCode;
            set => SetObservableProperty(ref _promotionCode, value);
        }

        public virtual decimal QuotedAmount
        {
            get => _quotedAmount;
            set => SetObservableProperty(ref _quotedAmount, value);
        }

        public virtual bool ShouldAllowSlidingMenu
        {
            get => _shouldAllowSlidingMenu;
            set => SetObservableProperty(ref _shouldAllowSlidingMenu, value);
        }

        public virtual string Subtitle
        {
            get => _subtitle;
            set => SetObservableProperty(ref _subtitle, value);
        }

        public virtual string Title
        {
            get => _title;
            set => SetObservableProperty(ref _title, value);
        }

        public virtual decimal TotalCost
        {
            get => _totalCost;
            set => SetObservableProperty(ref _totalCost, value);
        }

        public virtual string TotalCostWithCurrency
        {
            get => _totalCostWithCurrency;
            set => SetObservableProperty(ref _totalCostWithCurrency, value);
        }

        public virtual void Init()
        {
        }

        public virtual void OnCleanUp()
        {
            // Removes both kinds of subscription whatever the constructor flags were, so every
            // view model is cleaned up the same way.
            MessagingCenter.Unsubscribe<BaseManager>(this, Constants.Topics.PRICESUMMARY);
            UnSubscribeToMemberChangeEvents();
        }

        public virtual void OnDestroy()
        {
            OnCleanUp();
        }

        public virtual void OnMemberChanged(string eventType)
        {
            // The event carries the message name, for example Logout_Successful, so handlers can
            // tell login from logout.
            MemberChanged?.Invoke(this, new MemberChangeEventArgs(eventType));
        }

        /// <summary>
        /// Takes the balance due and currency of the booking's current price summary.
        /// </summary>
        public virtual void OnPriceSummaryChanged()
        {
            var priceSummary = BookingManager.Instance.PriceSummary;
            // With no price summary, the previous totals stay on screen unchanged.
            if (priceSummary == null)
            {
                return;
            }

            Currency = priceSummary.BookingCurrency;
            TotalCost = priceSummary.BalanceDue;
            // TotalCost and QuotedAmount both take the balance due, and each setter raises its own
            // change only if the amount moved.
            QuotedAmount = priceSummary.BalanceDue;
            // Formats with the current culture: currency USD and a balance of 1234.5 give "USD
            // 1,234.50" under en-US.
            TotalCostWithCurrency = string.Format("{0} {1:N2}", Currency, TotalCost);
        }

        public virtual Task<object> PerformPreFlowChecks()
        {
            return Task.FromResult<object>(true);
        }

        public virtual void ShouldActionSlidingMenu(bool shouldAction)
        {
            // true sends Enable_Sliding_Menu and false sends Disable_Sliding_Menu on the
            // MASTERDETAIL topic.
            MessagingCenterWrapper.SendOnMainThread(new Message(shouldAction ? "Enable_Sliding_Menu" : "Disable_Sliding_Menu"), Constants.Topics.MASTERDETAIL);
        }

        public virtual void SubscribeToMemberChangeEvents()
        {
            foreach (var memberEvent in MemberEvents)
            {
                // A copy is kept for each loop pass, so each handler reports its own event name.
                var eventType = memberEvent;
                // Only messages whose sender is a UserManagerServiceHelper arrive here.
                MessagingCenter.Subscribe<UserManagerServiceHelper>(this, eventType, (args) => OnMemberChanged(eventType));
            }
        }

        public virtual void Unsubscribe()
        {
        }

        public virtual void UnSubscribeToMemberChangeEvents()
        {
            foreach (var memberEvent in MemberEvents)
            {
                // The sender type and name must match the Subscribe call for the subscription to
                // be removed.
                MessagingCenter.Unsubscribe<UserManagerServiceHelper>(this, memberEvent);
            }
        }

        public virtual bool ValidateViewModel()
        {
            return true;
        }

        public virtual void ConfigurePreviousAndNextActions(StackLayout rootStack, INavigatableVisualElement p)
        {
            UIHelper.ConfigurePreviousAndNextActions(rootStack, p);
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged when it differs, then runs onChanged.
        /// A null name raises the change for every property.
        /// </summary>
        protected virtual bool SetObservableProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = null, Action onChanged = null)
        {
            // Uses the type's default equality. A different list instance counts as a change even
            // if it holds the same items, and an equal value returns false with no event.
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
            {
                return false;
            }

            backingStore = value;
            // onChanged runs before this property's PropertyChanged, so values it sets announce
            // themselves first. BoardingPassViewModel.CurrentSegment updates CurrentBoardingPass
            // this way.
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }

        protected bool SetObservableProperty<T>(ref T backingStore, T value, Action additionalCode, [CallerMemberName] string propertyName = null)
        {
            // Same as the overload above, but the callback comes before the caller-supplied name,
            // so callers can pass it without naming the parameter.
            return SetObservableProperty(ref backingStore, value, propertyName, additionalCode);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // propertyName comes from CallerMemberName, so a property setter does not need to pass
            // it.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
