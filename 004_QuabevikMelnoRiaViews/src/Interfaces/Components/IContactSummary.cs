/*
 * Contact-summary contract exposing only a bindable BindingContext.
 */
namespace Quabevik.MelnoRia.Views.Interfaces.Components
{
    public interface IContactSummary
    {
        object BindingContext { get; set; }
    }
}
