/*
 * Drives a promotion-code entry whose single button toggles between applying and removing a code
 * on the current booking. Init seeds the entry and the UI state from the booking's price summary.
 * The command runs applyPromotion, which stores the code on BookingManager's price summary, calls
 * PromotionService, and reports the outcome through MessagingCenter messages and toasts.
 * updateUIStates keeps IsPromoCodeApplied, the button text and the entry's enabled state in step.
 * After each attempt the entry text is copied back from the price summary.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.dotREZ;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using Plugin.Toasts;
using Quabevik.MelnoRia.Services.Services;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoPromoCodeViewModel : PromoCodeViewModel
    {
        public override ICommand ApplyPromotionAction { get; set; }

        public GoPromoCodeViewModel()
        {
            // The Command runs applyPromotion without awaiting it. The method returns to the
            // caller at its first await and finishes later.
            ApplyPromotionAction = new Command(() => { applyPromotion(); });
        }

        public override void Init()
        {
            PromotionCode = BookingManager.Instance?.PriceSummary?.PromotionCode;
            // The applied state follows the price summary alone. A code from GoResourceManager
            // below only fills the entry and leaves it unapplied: an empty summary with P of "abc"
            // shows "ABC" with the Apply button and an enabled entry.
            updateUIStates(!string.IsNullOrEmpty(BookingManager.Instance?.PriceSummary?.PromotionCode));
            if(GoResourceManager.GoInstance?.P!=null)
            {
                PromotionCode = GoResourceManager.GoInstance.P.ToUpper();
            }
        }

        private void updateUIStates(bool isPromoApplied)
        {
            // An applied code locks the entry and shows Remove, so the same command removes rather
            // than applies on its next run.
            IsPromoCodeApplied = isPromoApplied;
            PromotionButtonText = isPromoApplied ? AppResources.BtnRemove : AppResources.BtnApply;
            PromotionEntryEnabledState = !isPromoApplied;
        }

        /// <summary>
        /// Async void, so exceptions from the services are caught here and IsBusy is always reset.
        /// </summary>
        private async void applyPromotion()
        {
            IBinPromoService _promoService = DependencyService.Get<IBinPromoService>();
            if (IsPromoCodeEmpty)
            {
                return;
            }
            IsBusy = true;
            try
            {
            // IsPromoCodeApplied selects the branch, which is why updateUIStates must run whenever
            // the applied state changes.
            if (!IsPromoCodeApplied)
            {
                // The entered code is written onto the shared price summary before Apply is
                // called, and the result check below reads it back from there.
                BookingManager.Instance.PriceSummary.PromotionCode = PromotionCode;
                var result = await PromotionService.Instance.Apply();
                var sellKeys = BookingManager.Instance.PriceSummary.PromotionCode;
                // Success needs both a succeeded result and a code still present on the price
                // summary afterwards. If either is missing, the code is reported as invalid and
                // the UI stays unapplied.
                if (result.DidSucceed && !String.IsNullOrEmpty(BookingManager.Instance.PriceSummary.PromotionCode))
                {
                    updateUIStates(true);
                    MessagingCenterWrapper.SendOnMainThread<GoPromoCodeViewModel>(this, "Promotion_Code_Applied");
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Type = ToastNotificationType.Success,
                        Title = "Success",
                        Description = $"Promocode " + $"'{PromotionCode}'" + " " + AppResources.AppliedText,
                    });
                }
                else
                {
                    MessagingCenterWrapper.SendOnMainThread<GoPromoCodeViewModel>(this, "Promotion_Code_Incorrect");
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Type = ToastNotificationType.Warning,
                        Title = "Promotion Code",
                        Description = $"Promocode " + $"'{PromotionCode}'" + " " + AppResources.IsInvalidText,
                    });
                }
            }
            else
            {
                var removePromoResult = await PromotionService.Instance.Remove();
                if (removePromoResult.DidSucceed)
                {
                    // Tracking is sent only when a tracking ID exists and the price summary no
                    // longer holds a code. The payload marks the promotion as not applied and
                    // exited.
                    if (GoBinPromoManager.Instance?.TrackPromoId != null)
                    {
                        if (string.IsNullOrEmpty(BookingManager.Instance?.PriceSummary?.PromotionCode))
                        {
                            var payload = new TrackPromoPayload();
                            if (GoBinPromoManager.Instance?.TrackPromoId != null)
                            {
                                // Convert.ToInt64 throws on an ID it cannot parse. The catch below
                                // then logs the error and the UI update and success toast are
                                // skipped.
                                payload.requestId = Convert.ToInt64(GoBinPromoManager.Instance.TrackPromoId);
                            }
                            // PromotionCode still holds the removed code at this point, because it
                            // is cleared only after the tracking call.
                            payload.promoCode = PromotionCode;
                            payload.applyPromo = false;
                            payload.status = "INPROCESS";
                            payload.loggedInAgentId = "MobileAnonymous";
                            payload.exitPromo = true;
                            payload.recordLocator = "";
                            payload.remarks = "";
                            payload.accountNumber = "";
                            await _promoService.TrackPromoCode(payload);
                        }

                    }
                    PromotionCode = "";
                    updateUIStates(false);
                    MessagingCenterWrapper.SendOnMainThread<GoPromoCodeViewModel>(this, "Promotion_Code_Removed");
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Type = ToastNotificationType.Success,
                        Title = "Success",
                        Description = $"Promocode " + AppResources.RemovedText,
                    });
                }
                else
                {
                    ToastManager.Instance.ShowToast(new Toast()
                    {
                        Type = ToastNotificationType.Warning,
                        Title = "Error",
                        Description = $"{AppResources.PromoRemovalFailed}",
                    });
                }
            }

            // Both branches end by copying the summary's code back into the entry. After a
            // rejected apply, the entry therefore shows whatever the price summary now holds
            // rather than the text that was typed.
            PromotionCode = BookingManager.Instance.PriceSummary.PromotionCode;
            }
            catch (Exception e)
            {
                // Any exception from the services is logged here, and the applied state and button
                // stay as they were before the attempt.
                Quabevik.MelnoRia.Services.Helpers.GoAppCenter.Instance.SendException(e);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}
