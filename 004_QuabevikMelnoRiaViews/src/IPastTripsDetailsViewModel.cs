using CarouselView.FormsPlugin.Abstractions;
using MelnoRia.Services.DllCode.Abstractions.Storage;
using MelnoRia.Services.DllCode.MobileServices.Models.Enums;
using MelnoRia.Services.DllCode.Services.Managers;
using MelnoRia.Services.DllCode.Services.Messages;
using MelnoRia.Services.DllCode.Services.Screens;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.Utilities;
using MelnoRia.Services.DllCode.ViewAbstractions.Models;
using Quabevik.MelnoRia.Services.Extentions;
using Quabevik.MelnoRia.Services.Services;
using Xamarin.Essentials;
using Plugin.FirebasePushNotification;

namespace Quabevik.MelnoRia.Views
{
    /// <summary>
    /// View model for a past trip's details screen.
    /// </summary>
    public interface IPastTripsDetailsViewModel
    {

        IPastTripsDetailsPage View { get; set; }
    }
}
