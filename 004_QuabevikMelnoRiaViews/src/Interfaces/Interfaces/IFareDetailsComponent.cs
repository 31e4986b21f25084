/*
 * Fare details contract exposing a settable navigation command.
 */
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Interfaces.Interfaces
{
    public interface IFareDetailsComponent
    {
        Command NavigationCommand { get; set; }
    }
}
