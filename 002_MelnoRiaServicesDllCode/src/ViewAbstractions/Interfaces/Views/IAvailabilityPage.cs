/*
 * Declares the contract for the flight availability page, which creates a page carousel and a tab
 * indicator.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IAvailabilityPage
    {
        ICarouselLayout CreatePagesCarousel();
        IPagerIndicatorTabs CreateTabs();
        void SubscribeToNavigationEvents();
        void Init(int v);
    }
}
