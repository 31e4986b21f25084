/*
 * Exposes a check-in passenger view's binding context and height request.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    public interface ICheckInPassengerComponent
    {
        object BindingContext { get; set; }
        double HeightRequest { get; set; }
    }
}
