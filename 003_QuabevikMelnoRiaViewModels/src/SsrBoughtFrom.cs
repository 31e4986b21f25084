/*
 * Lists purchase origins; NewBooking is fixed at 0 and the rest count up from it.
 */
namespace Quabevik.MelnoRia.ViewModels
{
    public enum SsrBoughtFrom
    {
        NewBooking=0,
        CheckIn,
        Manage,
        Bundle,
        CabinUpgrade,
        Undefined
    }
}
