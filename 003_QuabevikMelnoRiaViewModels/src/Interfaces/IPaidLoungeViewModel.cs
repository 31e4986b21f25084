/*
 * Paid lounge page model: Init binds the page and an index, and navigation events are subscribed
 * and removed by separate calls.
 */
using Quabevik.MelnoRia.Views.Interfaces.Views;

namespace Quabevik.MelnoRia.ViewModels.Interfaces
{
    public interface IPaidLoungeViewModel
    {
        int SegmentIndex { get; set; }
        IPaidLoungePage View { get; set; }
        void SubscribeToNavigationEvents();
        void UnsubscribeToNavigationEvents();
        void Init(IPaidLoungePage page, int journeyIndex);
    }
}
