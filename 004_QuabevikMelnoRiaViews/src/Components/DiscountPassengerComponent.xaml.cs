/*
 * A content view whose layout comes entirely from its markup, which the constructor loads through
 * InitializeComponent.
 */
using System.CodeDom.Compiler;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{
    public partial class DiscountPassengerComponent : ContentView
    {
        public DiscountPassengerComponent()
        {
            InitializeComponent();
        }

    }
}
