/*
 * Code-behind for a compiled XAML page that serves as the travel document page; its constructor
 * passes false to the base page and then builds the XAML layout.
 */
using Xamarin.Forms.Xaml;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Interfaces.ViewModels;

namespace Quabevik.MelnoRia.Views.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TravelDocumentPage : BaseContentPage, global::MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views.ITravelDocumentPage
    {
        private IGoTravelDocumentViewModel _vm;
        public TravelDocumentPage() : base(false)
        {
            InitializeComponent();
        }
    }
}
