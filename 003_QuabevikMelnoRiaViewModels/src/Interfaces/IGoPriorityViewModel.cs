/*
 * Priority page model: Init binds the page and journey index, and navigation events are subscribed
 * and unsubscribed through separate calls.
 */
using Quabevik.MelnoRia.Views.Interfaces.Views;

namespace Quabevik.MelnoRia.ViewModels.Interfaces
{
    public interface IGoPriorityViewModel
    {
        int JourneyIndex { get; set; }
        IGoPriorityPage View { get; set; }
        void SubscribeToNavigationEvents();
        void UnsubscribeToNavigationEvents();
        void Init(IGoPriorityPage page, int journeyIndex);
    }
}
