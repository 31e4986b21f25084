/*
 * Reuses the manage insurance hub viewmodel unchanged and declares only its constructor.
 */
namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoInsuranceHubCheckinViewModel : GoInsuranceHubManageViewModel
    {
        public GoInsuranceHubCheckinViewModel() : base()
        {
        }
    }
}
