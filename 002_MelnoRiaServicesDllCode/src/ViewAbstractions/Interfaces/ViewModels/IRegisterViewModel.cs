/*
 * Declares the contract for user registration, combining the base view model, property-change
 * notification and lifecycle interfaces. It carries account and personal fields, a nullable date
 * of birth bounded by MinDob and MaxDob, password policy text, title keys and a register command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IRegisterViewModel : IBaseViewModel, INotifyPropertyChanged, IViewModelLifeCycle
    {
        DateTime? Dob { get; set; }
        string Email { get; set; }
        string FirstName { get; set; }
        string LastName { get; set; }
        DateTime MaxDob { get; set; }
        DateTime MinDob { get; set; }
        string Password { get; set; }
        string PasswordPolicyText { get; set; }
        string PersonTitle { get; set; }
        ICommand RegisterUserCommand { get; }
        int SelectedTitleIndex { get; set; }
        string Username { get; set; }
        IEnumerable<string> TitleKeys { get; }

        /// <summary>
        /// The flag is passed by ref so the method can update the caller's own record of whether it
        /// is registered, and the same holds for the registering overload below.
        /// </summary>
        void UnRegisterForNavigationEvents(ref bool registeredForNavigationEvents);
        void RegisterForNavigationEvents(ref bool registeredForNavigationEvents, INavigation navigation);
    }
}
