/*
 * Declares three asynchronous page calls on top of IBaseContentPage: scroll the parent to a y
 * offset, show or hide a confirmation popup for a journey and its index, and go on to the next
 * page.
 */
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileViewModels.Models;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace Quabevik.MelnoRia.Views.Interfaces.Views
{
    public interface IGoUpgradeCabinPage : IBaseContentPage
    {
        Task InvokeParentScrollTo(double y);
        Task InvokeShowConfirmationPopup(bool isVisible, Journey journey, int journeyIndex);
        Task NavigateToNextPage();
    }
}
