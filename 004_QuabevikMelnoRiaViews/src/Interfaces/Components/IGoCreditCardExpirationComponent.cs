/*
 * Expiration component contract that sets the binding for its years list.
 */
namespace Quabevik.MelnoRia.Views.Interfaces.Components
{
    public interface IGoCreditCardExpirationComponent
    {
        void SetYearsListBinding(string v);
    }
}
