/*
 * Declares the contract for the profile tab host. A command and OnTabSelectionChanged accept the
 * tab selection as an object, and TabSelectionChangedEventHandler reports changes.
 * SubscribeToEvents takes the profile page and is paired with UnSubscribeToEvents.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IProfileViewModel : IBaseViewModel, INotifyPropertyChanged, IViewModelLifeCycle
    {
        ICommand HandleTabSelectionCommand { get; }

        event EventHandler<MelnoRia.Services.DllCode.MobileAbstractions.Utilities.TabSelectionChangedEventArgs> TabSelectionChangedEventHandler;

        void OnTabSelectionChanged(object tabSelection);
        void SubscribeToEvents(MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.IProfilePage profilePage);
        void UnSubscribeToEvents();
    }

}
