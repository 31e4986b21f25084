/*
 * Contract exposing two settable commands, one that opens a URL and one that navigates.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Windows.Input;

    public interface IOpenUrlViewModel
    {
        ICommand OpenUrlCommand { get; set; }
        ICommand NavigateCommand { get; set; }
    }
}
