/*
 * Xamarin.Forms page that runs an optional callback when it is popped, through its IPageLifeCycle
 * hook.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Interfaces;
using MelnoRia.Services.DllCode.ViewAbstractions.Pages;
using Quabevik.MelnoRia.Views.Interfaces.Views;
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Pages
{
    public partial class MealsPage : BaseContentPage, IGoMealsPage, IPageLifeCycle
    {
        /// <summary>
        /// Stays null until a caller assigns it; a null value means popping does nothing.
        /// </summary>
        public Action DecrementMealsSegmentIndex { get; set; }

        public MealsPage() : base(true)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IPageLifeCycle
        /// reference.
        /// </summary>
        void IPageLifeCycle.OnPopped()
        {
            if (this.DecrementMealsSegmentIndex != null)
            {
                this.DecrementMealsSegmentIndex();
            }
        }
    }
}
