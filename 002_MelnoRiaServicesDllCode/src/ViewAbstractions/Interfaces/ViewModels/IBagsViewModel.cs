/*
 * Bags page view model for one journey index, with init, build, and navigation subscribe and
 * unsubscribe steps.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

using System;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IBagsViewModel
    {
        int JourneyIndex { get; set; }

        /// <summary>
        /// The Obsolete attribute flags every use of View.
        /// </summary>
        [Obsolete("The View should never be directly referenced from the ViewModel. Use Typeless Bindings instead")]
        IBagPage View { get; set; }

        void Init();

        void BuildIt();

        void SubscribeToNavigationEvents();

        void Unsubscribe();
    }
}
