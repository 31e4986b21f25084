/*
 * PB page model: Init binds the page to a journey index, and navigation subscriptions are switched
 * on and off separately.
 */
using MelnoRia.Views.Interfaces.Views;

namespace MelnoRia.ViewModels.Interfaces
{
    public interface IPBViewModel
    {
        int JourneyIndex { get; set; }
        IPBPage View { get; set; }
        void SubscribeToNavigationEvents();
        void UnsubscribeToNavigationEvents();
        void Init(IPBPage page, int journeyIndex);
    }
}
