/*
 * Check-in variant of ManageWeaponsCarriageViewModel. It only calls the base constructor and adds
 * no members, so all of its behavior comes from the base class.
 */
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Interfaces;
using Quabevik.MelnoRia.Services.Models;
using Quabevik.MelnoRia.Services.Services;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class CheckinWeaponsCarriageViewModel : ManageWeaponsCarriageViewModel
    {
        public CheckinWeaponsCarriageViewModel() : base()
        {
        }
    }  
    
}
