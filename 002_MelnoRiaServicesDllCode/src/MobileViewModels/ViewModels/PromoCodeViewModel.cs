/*
 * Turns one button into an apply or remove switch for a booking's promotion code, and keeps the
 * entry, the button text and the applied flag in step. Init clears the booking's stored code and
 * derives the UI state from it. Each button press goes through applyPromotion. That method calls
 * PromotionService to apply or remove the code, depending on IsPromoCodeApplied. It then sends a
 * MessagingCenter notice, shows a toast and reloads PromotionCode from BookingManager's price
 * summary, so the view model and the booking agree afterwards.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.ViewAbstractions;
using Plugin.Toasts;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class PromoCodeViewModel : MobileViewModels.ViewModels.BaseViewModel, IPromoCodeViewModel
    {
        private bool _isPromoCodeApplied;
        private bool _promotionButtonIsEnabled;
        private string _promotionButtonText;

        public virtual ICommand ApplyPromotionAction { get; set; }
        public virtual bool IsPromoCodeApplied { 
            get => _isPromoCodeApplied; set => SetObservableProperty(ref _isPromoCodeApplied, value); 
        }
        public virtual string PromotionButtonText { 
            get => _promotionButtonText; set => SetObservableProperty(ref _promotionButtonText, value); 
        }
        public virtual string PromoCodeText { get => AppResources.PromoCodeText; }
        public virtual bool PromotionEntryEnabledState
        {
            get => _promotionButtonIsEnabled; set => SetObservableProperty(ref _promotionButtonIsEnabled, value);
        }
        /// <summary>
        /// Reading this property has a side effect: when the code is exactly the empty string, it
        /// shows an error toast and returns true. Any other value, null included, returns false
        /// without a toast.
        /// </summary>
        public virtual bool IsPromoCodeEmpty
        {
            get
            {
                if (PromotionCode == "")
                {
                    ToastManager.Instance.ShowToast(new Toast { Type = ToastNotificationType.Error,
                    Title = AppResources.PromoCodeText, Description = AppResources.ProvidePromoText });
                    return true;
                }
                return false;
            }
        }

        public PromoCodeViewModel() : base(false, false)
        {
            ApplyPromotionAction = new Command(() =>
            {
                applyPromotion();
            });
        }

        /// <summary>
        /// The price summary's code is cleared before updateUIStates reads it, so a freshly
        /// initialised page opens in the apply state with the entry enabled.
        /// </summary>
        public override void Init()
        {
            base.Init();
            BookingManager.Instance.PriceSummary.PromotionCode = string.Empty;
            PromotionCode = string.Empty;
            updateUIStates(!string.IsNullOrEmpty(BookingManager.Instance.PriceSummary.PromotionCode));
        }

        /// <summary>
        /// The three properties change together. An applied code locks the entry and turns the
        /// button into Remove, and a cleared code reverses both.
        /// </summary>
        private void updateUIStates(bool isPromoApplied)
        {
            IsPromoCodeApplied = isPromoApplied;
            PromotionButtonText = isPromoApplied ? AppResources.BtnRemove : AppResources.BtnApply;
            PromotionEntryEnabledState = !isPromoApplied;
        }

        /// <summary>
        /// An empty code stops here before IsBusy is set, so the busy indicator never shows for a
        /// rejected press.
        /// </summary>
        private async void applyPromotion()
        {
            if (IsPromoCodeEmpty)
            {
                return;
            }

            IsBusy = true;

            // The current applied flag picks the action. Pressing while not applied calls Apply,
            // and pressing while applied calls Remove, which makes the one button a toggle.
            if (!IsPromoCodeApplied)
            {
                var result = await PromotionService.Instance.Apply();
                if (result.DidSucceed)
                {
                    updateUIStates(true);
                    MessagingCenterWrapper.SendOnMainThread(this, "Promotion_Code_Applied");
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = ToastNotificationType.Success,
                        Title = AppResources.PromoCodeText,
                        Description = $"{AppResources.PromoCodeText} '{PromotionCode}' {AppResources.AppliedText}"
                    });
                }
                else
                {
                    // A failed apply leaves the UI states unchanged, so the entry stays editable
                    // for another try.
                    MessagingCenterWrapper.SendOnMainThread(this, "Promotion_Code_Incorrect");
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = ToastNotificationType.Error,
                        Title = "Promotion Code",
                        Description = $"{AppResources.PromoCodeText} '{PromotionCode}' {AppResources.IsInvalidText}"
                    });
                }
            }
            else
            {
                var result = await PromotionService.Instance.Remove();
                if (result.DidSucceed)
                {
                    updateUIStates(false);
                    MessagingCenterWrapper.SendOnMainThread(this, "Promotion_Code_Removed");
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = ToastNotificationType.Success,
                        Title = AppResources.PromoCodeText,
                        Description = $"{AppResources.PromoCodeText} '{PromotionCode}' {AppResources.RemovedText}"
                    });
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast
                    {
                        Type = ToastNotificationType.Error,
                        Title = AppResources.PromoCodeText,
                        Description = AppResources.PromoRemovalFailed
                    });
                }
            }

            // The code is reloaded from the booking after either action, so the entry shows
            // whatever the service left in the price summary.
            PromotionCode = BookingManager.Instance.PriceSummary.PromotionCode;
            IsBusy = false;
        }
    }
}
