/*
 * Exposes only the binding context of a flight layout header.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    public interface IFlightLayoutHeaderComponent
    { 
        object BindingContext { get; set; }
    }
}
