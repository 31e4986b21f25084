/*
 * Backs the security page with a view model whose only setup is setting its title to the localized
 * AppResources.Security text, passing false to the BaseViewModel constructor as the seat view
 * model also does.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.ViewAbstractions;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using Quabevik.MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.MobileViewModels.Extensions;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class SecurityViewModel:BaseViewModel
    {
        public SecurityViewModel():base(false)
        {
            Title = AppResources.Security;
        }
    }
}
