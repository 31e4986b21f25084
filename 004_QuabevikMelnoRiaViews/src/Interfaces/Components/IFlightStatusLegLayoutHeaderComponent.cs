/*
 * Leg header component contract exposing only its BindingContext, so data arrives by binding.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace Quabevik.MelnoRia.Views.Interfaces.Components
{
    public interface IFlightStatusLegLayoutHeaderComponent
    {
        object BindingContext { get; set; }
    }
}
