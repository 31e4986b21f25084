/*
 * Narrows the manage shopping cart to the journey being checked in, chosen by CheckInManager's
 * journey index.
 */
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels.Manage;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels.CheckIn
{
    /// <summary>
    /// Model for managing shopping cart page within the check in flow.
    /// </summary>
    public class CheckInShoppingCartViewModel : ManageShoppingCartViewModel
    {
        public CheckInShoppingCartViewModel() : base()
        {
            
        }

        public override bool ShouldShowReturnJourney()
        {
            // Index 1 shows the return journey and index 0 the outbound one, so any other index
            // shows neither.
            return CheckInManager.Instance.JourneyIndex == 1;
        }

        public override bool ShouldShowOutBoundJourney()
        {
            return CheckInManager.Instance.JourneyIndex == 0;
        }
    }
}
