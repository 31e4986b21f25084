/*
 * Code-behind for a content view that also serves as IContactHeader. Its constructor only builds
 * the layout defined in its XAML.
 */
using Quabevik.MelnoRia.Views.Interfaces.Components;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Quabevik.MelnoRia.Views.Components
{    
    public partial class ContactLayoutHeader : ContentView, IContactHeader
    {
        public ContactLayoutHeader()
        {
            InitializeComponent();
        }
    }
}
