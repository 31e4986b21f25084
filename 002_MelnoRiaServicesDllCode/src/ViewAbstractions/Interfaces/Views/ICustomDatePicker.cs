/*
 * Declares the contract for a date picker with format, placeholder, text colour and separate inner
 * padding for Android and iOS.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface ICustomDatePicker : INavigatableVisualElement, IView
    {
        int InnerPaddingAndroid { get; set; }
        int InnerPaddingiOS { get; set; }
        string Format { get; set; }
        string PlaceHolder { get; set; }
        Color TextColor { get; set; }
    }
}
