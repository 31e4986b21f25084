/*
 * Date picker page contract with a return-date mode flag, a BuildIt call and a cleanup call.
 * Callers can set IsReturnDateMode.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Pages
{
    public interface IDatePickerPage
    {
        void OnCleanUp();
        bool IsReturnDateMode { get; set; }
        void BuildIt();
    }
}
