namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Collections.Generic;
    using Views;
    
    /// <summary>
    /// Drives the check-in details modal for one journey, selected by JourneyIndex, and owns one
    /// passenger view model per passenger.
    /// </summary>
    public interface ICheckInDetailsViewModel
    {
        #region Properties
        /// <summary>
        /// Identifies the journey.
        /// </summary>
        int JourneyIndex { get; set; }
        
        /// <summary>
        /// The associated Modal View
        /// </summary>
        ICheckInDetailsPage View { get; set; }
        
        /// <summary>
        /// Sets or gets the check-in passenger view models
        /// </summary>
        IList<ICheckInPassengerViewModel> CheckInPassengerVmList { get; set; }

        /// <summary>
        /// Gets model has restricted passenger
        /// </summary>
        bool HasRestrictedPassenger { get; }
        #endregion

        #region Methods
        /// <summary>
        /// Method to unsubscribe from events
        /// </summary>
        void UnSubscribeToEvents();

        /// <summary>
        /// Method to load the journey
        /// </summary>
        void LoadJourney(object journey);

        /// <summary>
        /// Method to update check in details button
        /// </summary>
        void UpdateCheckInDetailsButton();

        /// <summary>
        /// Finds the associated PassengerCheckinViewModelMobile when provided with a paxKey
        /// </summary>
        object LookupPassengerByPaxKey(string paxKey);
        #endregion
    }
}
