/*
 * Booking-lookup page contract that adds a single Init entry point.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace MelnoRia.Views.Interfaces.Views
{
    public interface IPNRUpdateContactPage : IBaseContentPage
    {
        void Init();
    }
}
