/*
 * Declares an empty page type that derives from BaseContentPage, passes false to the base
 * constructor and adds no members of its own.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Behaviours;
using Quabevik.MelnoRia.Views.Components;
using Quabevik.MelnoRia.Views.Extensions;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Pages
{
    public class UserUnlockPage : BaseContentPage
    {
        public UserUnlockPage() : base(false)
        { 
        }   
    }     
}
