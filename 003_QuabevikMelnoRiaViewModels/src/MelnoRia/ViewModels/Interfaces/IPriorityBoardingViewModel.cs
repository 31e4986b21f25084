/*
 * Priority boarding page model that holds a segment index; Init binds the page, and navigation
 * events are subscribed and unsubscribed separately.
 */
using MelnoRia.Views.Interfaces.Views;

namespace MelnoRia.ViewModels.Interfaces
{
    public interface IPriorityBoardingViewModel
    {
        int SegmentIndex { get; set; }
        IPriorityBoardingPage View { get; set; }
        void SubscribeToNavigationEvents();
        void UnsubscribeToNavigationEvents();
        void Init(IPriorityBoardingPage page, int journeyIndex);
    }
}
