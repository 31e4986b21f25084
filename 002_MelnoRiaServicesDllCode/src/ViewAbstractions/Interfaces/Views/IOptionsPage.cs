/*
 * Base page contract that exposes a read-only radio group component for callers to reach the
 * page's options.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IOptionsPage : IBaseContentPage
    {
        IRadioGroupComponent RadioGroupComponent { get; }
    }
}
