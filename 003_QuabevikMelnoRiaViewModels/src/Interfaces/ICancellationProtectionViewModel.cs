/*
 * Cancellation protection page model: Init binds the page and journey index, and navigation event
 * subscription is switched on and off separately.
 */
using Quabevik.MelnoRia.Views.Interfaces.Views;

namespace Quabevik.MelnoRia.ViewModels.Interfaces
{
    public interface ICancellationProtectionViewModel
    {
        int JourneyIndex { get; set; }
        ICancellationProtectionPage View { get; set; }
        void SubscribeToNavigationEvents();
        void UnsubscribeToNavigationEvents();
        void Init(ICancellationProtectionPage page, int journeyIndex);
    }
}
