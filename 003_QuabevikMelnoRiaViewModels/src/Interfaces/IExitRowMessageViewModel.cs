/*
 * Exit-row prompt model with confirm and cancel commands, the confirmation result and a click
 * callback.
 */
using System;
using System.Windows.Input;

namespace Quabevik.MelnoRia.ViewModels.Interfaces
{
    public interface IExitRowMessageViewModel
    {
        ICommand ConfirmCommand { get; set; }
        ICommand CancelCommand { get; set; }
        bool IsConfirmed { get; set; }
        Action CommandClicked { get; set; }
    }
}
