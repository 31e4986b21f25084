
/*
 * Trip-details view-model contract with a page reference and IsTwoWay flag.
 */
namespace Quabevik.MelnoRia.Views
{
    public interface ITripsDetailsViewModel 
    {
        ITripsDetails View { get; set; }
        bool IsTwoWay { get; set; }
    }


}
