/*
 * Sets the binding for the expiration years list from the string v.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Components
{
    public interface ICreditCardExpirationComponent
    {
        void SetYearsListBinding(string v);
    }
}
