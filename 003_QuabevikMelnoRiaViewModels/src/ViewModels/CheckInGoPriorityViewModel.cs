/*
 * Reuses ManageGoPriorityViewModel for check-in and adds no state or behavior of its own.
 */
using Quabevik.MelnoRia.Services.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class CheckInGoPriorityViewModel : ManageGoPriorityViewModel
    {
        public CheckInGoPriorityViewModel() : base()
        {

        }
    }
}
