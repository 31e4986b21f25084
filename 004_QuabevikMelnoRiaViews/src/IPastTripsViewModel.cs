/*
 * View-model contract holding only a typed reference to the past-trips page.
 */
using Quabevik.MelnoRia.Services;

namespace Quabevik.MelnoRia.Views
{
    public interface IPastTripsViewModel 
    {
        IPastTripsPage View { get; set; }
        

    }


}
