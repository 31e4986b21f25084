/*
 * Declares the contract for the flight info page with a continue button and a root stack,
 * initialised from legs.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IFlightInfoPage : IBaseContentPage
    {
        Button ContinueButton { get; }
        StackLayout Root { get; }

        void Init(object legs);
    }
}
