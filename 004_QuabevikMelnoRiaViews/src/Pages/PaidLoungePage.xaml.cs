/*
 * Code-behind for a page that only loads its XAML layout, passing true to the base page
 * constructor.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class PaidLoungePage : BaseContentPage, IPaidLoungePage
    {
        public PaidLoungePage() : base(true)
        {
            InitializeComponent();
        }
    }
}
