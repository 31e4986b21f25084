/*
 * Code-behind for a XAML page that passes true to its base page constructor and then loads its
 * markup.
 */
namespace Quabevik.MelnoRia.Views.Pages
{
    using global::MelnoRia.Services.DllCode.ViewAbstractions.Pages;

    using Quabevik.MelnoRia.Views.Interfaces.Views;

    using Xamarin.Forms.Xaml;


    public partial class GoPriorityPage : BaseContentPage, IGoPriorityPage
    {
        public GoPriorityPage() : base(true)
        {
            this.InitializeComponent();
        }
    }
}
