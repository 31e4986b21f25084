namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Windows.Input;
    using ViewAbstractions.Utilities;
    using Xamarin.Forms;
    
    /// <summary>
    /// Security step of check-in; navigation events are subscribed per page and must be
    /// unsubscribed when the page goes away.
    /// </summary>
    public interface ICheckInSecurityViewModel
    {
        #region Properties
        ICommand ProceedCommand { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Method is invoked when the page appears on screen.
        /// </summary>
        void Appearing();

        /// <summary>
        /// Method to initialize contents of security view
        /// </summary>
        void Init();

        /// <summary>
        /// Method to subscribe to navigation event
        /// </summary>
        void SubscribeToNavigationEvents(INavigation navigation);

        /// <summary>
        /// Method to unsubscribe from navigation event
        /// </summary>
        void UnsubscribeFromNavigationEvents();
        #endregion
    }
}
