/*
 * View-model contract for finding a booking before updating its contact details. The user's email,
 * last name and reservation number are its inputs. Selected and complete flags track each field's
 * state for the page to bind, and IsLastNameComplete is read-only. RetrieveBookingCommand, exposed
 * without a setter, and LoadBookingRetrieval start the lookup.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Views.Interfaces.Views;
using MelnoRia.Views.Components;
using MelnoRia.Services.DllCode.MobileServices.Models;
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using System.Windows.Input;
using Xamarin.Forms;
using Quabevik.MelnoRia.Services;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using System.Runtime.CompilerServices;

namespace MelnoRia.Views.Interfaces.ViewModels
{
    public interface IPNRUpdateContactViewModel : IBaseViewModel
    {
        string Email { get; set; }
        bool IsEmailComplete { get; set; }
        bool IsEmailSelected { get; set; }
        bool IsNameSelected { get; set; }
        bool IsLastNameComplete { get; }
        string LastName { get; set; }
        string ReservationNumber { get; set; }
        ICommand RetrieveBookingCommand { get; }
        IPNRUpdateContactPage View { get; set; }
        void LoadBookingRetrieval();
    }
}
