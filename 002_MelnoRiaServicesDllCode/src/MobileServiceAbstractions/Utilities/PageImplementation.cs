using System;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.MobileAbstractions.Utilities
{
    /// <summary>
    /// What a side-menu item opens: a page, shown modally or as the new detail page, and/or an
    /// action to run.
    /// </summary>
    public class PageImplementation
    {
        public PageImplementation(ContentPage page, bool isModal = false, Action action = null)
        {
            Page = page;
            IsModal = isModal;
            Action = action;
        }

        public ContentPage Page { get; }

        public bool IsModal { get; }

        public Action Action { get; }
    }
}
