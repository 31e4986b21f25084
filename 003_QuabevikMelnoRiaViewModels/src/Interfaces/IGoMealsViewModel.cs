/*
 * Meals page model tied to a segment index; unlike the similar pages, its Init returns a Task to
 * await.
 */
using System.Threading.Tasks;
using Quabevik.MelnoRia.Views.Interfaces.Views;

namespace Quabevik.MelnoRia.ViewModels.Interfaces
{
    public interface IGoMealsViewModel
    {
        IGoMealsPage View { get; set; }
        int SegmentIndex { get; set; }
        void SubscribeToNavigationEvents();
        Task Init(IGoMealsPage currentPage, int segmentIndex);
    }
}
