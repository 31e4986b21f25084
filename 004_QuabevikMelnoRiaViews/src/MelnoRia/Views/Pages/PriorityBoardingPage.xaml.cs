/*
 * Code-behind for a page that derives from BaseContentPage and implements IPriorityBoardingPage.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using MelnoRia.Views.Interfaces.Views;
using Xamarin.Forms.Xaml;

namespace MelnoRia.Views.Pages
{
    public partial class PriorityBoardingPage : BaseContentPage, IPriorityBoardingPage
    {
        /// <summary>
        /// The base constructor, given true, runs before the XAML below is loaded.
        /// </summary>
        public PriorityBoardingPage() : base(true) 
        {
            InitializeComponent();
        }
    }
}
