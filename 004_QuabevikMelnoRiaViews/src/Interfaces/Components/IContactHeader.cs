/*
 * Contact-header contract exposing only a bindable BindingContext.
 */
namespace Quabevik.MelnoRia.Views.Interfaces.Components
{
    public interface IContactHeader
    {
        object BindingContext { get; set; }
    }
}
