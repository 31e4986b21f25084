/*
 * Declares one asynchronous method that requests the shopping cart page on a given navigation
 * stack.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IShoppingCartFeatureViewModel
    {
        Task RequestShoppingCartPage(INavigation navigation);
    }
}
