/*
 * Declares the contract for promo code entry: an apply command, the entered text and its
 * emptiness, an applied flag, and settable button text and entry state.
 */
using System.Windows.Input;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IPromoCodeViewModel
    {
        ICommand ApplyPromotionAction { get; }
        bool IsPromoCodeApplied { get; set; }
        bool IsPromoCodeEmpty { get; }
        string PromoCodeText { get; }
        string PromotionButtonText { get; set; }
        bool PromotionEntryEnabledState { get; set; }

        void Init();
    }
}
