/*
 * Declares a view model bound to one page and a journey index, which Init sets together.
 * Navigation events are subscribed and unsubscribed separately.
 */
using Quabevik.MelnoRia.Views.Interfaces.Views;

namespace Quabevik.MelnoRia.ViewModels.Interfaces
{
    public interface IWeaponsCarriageViewModel
    {
        IWeaponsCarriagePage View { get; set; }
        int JourneyIndex { get; set; }
        void SubscribeToNavigationEvents();
        void UnsubscribeToNavigationEvents();
        void Init(IWeaponsCarriagePage page, int journeyIndex);
    }
}
