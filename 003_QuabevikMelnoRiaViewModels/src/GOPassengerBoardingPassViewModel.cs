/*
 * Subclasses PassengerBoardingPassViewModel without adding members, so all behavior comes from the
 * base class.
 */
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;

namespace Quabevik.MelnoRia.ViewModels
{
    public class GoPassengerBoardingPassViewModel : PassengerBoardingPassViewModel
    {
        public GoPassengerBoardingPassViewModel()
        {
        }
    }
}
