/*
 * Guards a station picker tap. When state is true and no origin station has been chosen, it shows
 * a warning toast asking the user to select a departure city first. Otherwise the tap passes
 * through with no effect.
 */
using System;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Plugin.Toasts;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class StationSelectorComponentViewModel : IStationSelectorComponentViewModel
    {
        public virtual void StationPickerTapped (bool state, IStationViewModel OriginStation)
        {
            if (state && OriginStation == null)
            {
                ToastManager.Instance.ShowToast(new Toast
                {
                    Type = ToastNotificationType.Warning,
                    Title = AppResources.Error,
                    Description = AppResources.PleaseSelectDepartureCity,
                });

                return;
            }
        }
    }
}
