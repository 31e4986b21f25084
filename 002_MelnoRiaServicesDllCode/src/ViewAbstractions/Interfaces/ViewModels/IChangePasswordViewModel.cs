/*
 * Contract for a change-password screen: bindable email and two password fields, a submit command
 * and a command that returns home.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Windows.Input;
    using Prism.Navigation;
    using Xamarin.Forms;

    public interface IChangePasswordViewModel : IBaseViewModel
    {
        ICommand ChangePasswordCommand { get; }

        string ConfirmPassword { get; set; }

        string EmailAddress { get; set; }

        /// <summary>
        /// Typed as the concrete Xamarin.Forms Command, while ChangePasswordCommand is only
        /// ICommand.
        /// </summary>
        Command NavigateHomeCommand { get; }

        string Password { get; set; }
    }
}
