/*
 * Exposes only the binding context of a low fare label.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    public interface ILowFareLabel
    {
        object BindingContext { get; set; }
    }
}
