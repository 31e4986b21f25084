/*
 * Leg details page contract that exposes its continue button and root layout so other code can
 * work with them.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Interfaces.Views
{
    public interface IFlightStatusLegInfoPage : IBaseContentPage, IVisualElement
    {
        Button ContinueButton { get; }
        StackLayout Root { get; }
        /// <summary>
        /// legs arrives as object and must be cast to the expected type.
        /// </summary>
        void Init(object legs);
    }
}
