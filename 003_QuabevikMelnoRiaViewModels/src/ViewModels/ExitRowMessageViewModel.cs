/*
 * Backs a modal that asks the user to confirm an exit-row choice. Both commands record the answer
 * in IsConfirmed, pop the top modal from the application's main page, and then call
 * CommandClicked. That order lets the callback read IsConfirmed after the modal has closed. Any
 * exception from the pop or the callback is swallowed, and if the pop throws the callback is
 * skipped.
 */
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.ViewModels.Interfaces;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class ExitRowMessageViewModel : BaseViewModel, IExitRowMessageViewModel
    {
        public ICommand ConfirmCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        /// <summary>
        /// Starts false, becomes true only through ConfirmCommand, and is reset by CancelCommand.
        /// </summary>
        public bool IsConfirmed { get; set; }

        public Action CommandClicked { get; set; }

        public ExitRowMessageViewModel() : base(false)
        {
            IsConfirmed = false;

            ConfirmCommand = new Command(async () =>
           {
               await confirmCommand();
           });

            CancelCommand = new Command(async () =>
            {
                await cancelCommand();
            });
        }

        private async Task confirmCommand()
        {
            try
            {
                IsConfirmed = true;
                await Application.Current.MainPage.Navigation.PopModalAsync();
                CommandClicked?.Invoke();
            }
            catch
            {
            }
        }

        private async Task cancelCommand()
        {
            try
            {
                IsConfirmed = false;
                await Application.Current.MainPage.Navigation.PopModalAsync();
                CommandClicked?.Invoke();
            }
            catch
            {
            }
        }
    }
}
