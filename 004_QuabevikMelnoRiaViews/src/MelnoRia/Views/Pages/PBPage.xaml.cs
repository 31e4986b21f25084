/*
 * A page whose only work is loading its XAML, built through the base constructor given true.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Views.Interfaces.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace MelnoRia.Views.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PBPage : BaseContentPage, IPBPage
	{
		public PBPage () : base(true)
		{
			InitializeComponent ();
		}
	}
}
