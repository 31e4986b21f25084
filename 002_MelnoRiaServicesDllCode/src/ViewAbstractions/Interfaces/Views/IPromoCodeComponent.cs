/*
 * Promo code view component contract whose only addition is a settable apply-button flag.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IPromoCodeComponent : IContentComponentBase, IView
    {
        bool HasApplyButton { get; set; }
    }
}
