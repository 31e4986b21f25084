/*
 * Declares the contract for the booking retrieval page, initialised with a single string.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IBookingRetrievalPage : IBaseContentPage
    {
        void Init(string manage_Booking);
    }
}
