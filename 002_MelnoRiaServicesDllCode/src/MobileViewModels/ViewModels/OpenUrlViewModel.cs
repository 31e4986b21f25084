/*
 * Gives a view two bindable commands, one that opens a URL and one that navigates home. Both are
 * null until Init copies them from the shared Commands holder.
 */
using System.Windows.Input;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class OpenUrlViewModel : BaseViewModel, IOpenUrlViewModel
    {
        private ICommand _openUrlCommand;
        private ICommand _navigateCommand;

        public virtual ICommand OpenUrlCommand
        {
            get { return _openUrlCommand; }
            set { SetObservableProperty<ICommand>(ref _openUrlCommand, value); }
        }

        public virtual ICommand NavigateCommand
        {
            get { return _navigateCommand; }
            set { SetObservableProperty<ICommand>(ref _navigateCommand, value); }
        }

        public OpenUrlViewModel() : base(false, false) { }

        /// <summary>
        /// Both assignments go through the property setters, so each one passes through
        /// SetObservableProperty.
        /// </summary>
        public override void Init()
        {
            OpenUrlCommand = Commands.OpenURLCommand;
            NavigateCommand = Commands.NavigateHomeCommand;
        }
    }
}
