/*
 * Contract for login: user name and password fields, and an async LoginUser call that takes
 * navigation and the calling page.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Threading.Tasks;
    using Prism.Navigation;
    using Xamarin.Forms;

    public interface ILoginViewModel : IBaseViewModel
    {
        string Password { get; set; }

        string Username { get; set; }

        Task LoginUser(INavigation Navigation, ContentPage page);
    }
}
