/*
 * Contract for a forgot-password screen: a user name, a submit command, and paired calls to
 * subscribe with a page and navigation and to unsubscribe.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Windows.Input;
    using Views;
    using Xamarin.Forms;
    
    public interface IForgotPasswordViewModel
    {
        ICommand ForgotPasswordCommand { get; }

        string UserName { get; set; }

        void SubscribeToEvents(IBaseContentPage page, INavigation navigation);

        /// <summary>
        /// Counterpart to SubscribeToEvents; pair each subscribe with one unsubscribe.
        /// </summary>
        void UnSubscribeForgotPassword();
    }
}
