/*
 * A Xamarin.Forms page, built from its XAML markup, that implements the weapons carriage page
 * interface.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class WeaponsCarriagePage : BaseContentPage, IWeaponsCarriagePage
    {
        public WeaponsCarriagePage() : base(true)
        {
            // Builds the controls declared in the XAML; they cannot be used until this has run.
            InitializeComponent();
        }
    }
}
