/*
 * Extends the check-in passenger contract with country and state lists, nationality and switch
 * flags, and a declaration form with its visibility flag.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System;
using System.Collections.Generic;
using Quabevik.MelnoRia.Services.Models;
using Plugin.PayCards;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Services.Interfaces
{
    public interface INewCheckInPassengerViewModel : ICheckInPassengerViewModel
    {
        int SelectedCountryIndex { get; set; }
        bool HasNationality { get; set; }
        List<string> CountriesList { get; set; }
        List<string> StateList { get; set; }
        bool SwitchDisabled { get; set; }
        bool Allcountrychanged { get; set; }
        DeclarationForm DForm { get; set; }
        bool ShowDeclartion { get; set; }
        /// <summary>
        /// This is a settable EventHandler property rather than an event, so assigning it replaces
        /// any handler already set.
        /// </summary>
        EventHandler UseFirstPassengerData { get; set; }
    }
}
