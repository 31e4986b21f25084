/*
 * Defines a Grid whose layout comes from its XAML, loaded in the constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class GoFareListViewComponent : Grid
    {
        public GoFareListViewComponent()
        {
            InitializeComponent();
        }
    }
}
