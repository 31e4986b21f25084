/*
 * Base page contract that exposes summary and terms layouts, plus a cleanup call.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IReviewAndConfirmPage : IBaseContentPage
    {
        StackLayout SummariesComponent { get; }
        StackLayout TAndCStack { get; }
        void OnCleanUp();
    }
}
