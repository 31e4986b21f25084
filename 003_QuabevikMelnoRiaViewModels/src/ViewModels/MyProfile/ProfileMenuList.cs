/*
 * Plain data for one profile menu entry: a Source string and a visibility flag, with no behaviour.
 */
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileServices.ServiceContracts;
using Quabevik.MelnoRia.Services.Helpers;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels.MyProfile
{
    public class ProfileMenuList
    {
        public string Source { get; set; }
        public bool IsVisible { get; set; }
    }
}
