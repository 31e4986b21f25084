/*
 * Bundles one multicity journey view model with its trip info text and an observable collection of
 * pricing detail view models, which raises change notifications when items are added or removed.
 */
using Quabevik.MelnoRia.ViewModels.ViewModels;
using System.Collections.ObjectModel;

namespace Quabevik.MelnoRia.ViewModels.Models
{
    public class ShoppingCartJourneysModels
    {
        public GoJourneyViewModel MulticityJourney { get; set; }

        public string TripInfo { get; set; }

        public ObservableCollection<PricingDetailItemViewModel> MulticityJourneyPricingDetails { get; set; }
    }
}
