namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Threading.Tasks;
    using Xamarin.Forms;
    
    /// <summary>
    /// Per-passenger check-in row; the flags decide whether the passenger's switch and document
    /// button are shown and enabled.
    /// </summary>
    public interface ICheckInPassengerViewModel
    {
        #region Properties

        /// <summary>
        /// Model has any restricted SSR
        /// </summary>
        bool HasRestrictedSsr { get; set; }

        /// <summary>
        /// Model has travel documents
        /// </summary>
        bool HasTravelDocument { get; }

        /// <summary>
        /// Model is checked in
        /// </summary>
        bool IsCheckedIn { get; set; }

        /// <summary>
        /// Model requires travel document
        /// </summary>
        bool IsTravelDocRequired { get; set; }

        /// <summary>
        /// Unique passenger key
        /// </summary>
        string PassengerKey { get; set; }

        /// <summary>
        /// Document/checkbox view visiblity
        /// </summary>
        bool IsShowDocuments { get; set; }

        /// <summary>
        /// Is switched on
        /// </summary>
        bool IsSwitchToggled { get; set; }

        /// <summary>
        /// Has restrictions
        /// </summary>
        bool HasRestrictions { get; set; }
        #endregion

        #region Methods

        /// <summary>
        /// Method to update checkin manager
        /// </summary>
        Task UpdateCheckinManager(Switch switchObject, Button addEditButton);
        
        /// <summary>
        /// Method to navigate to travel document with specific pax key
        /// </summary>
        void NavigateToTravelDocument(string paxKey);

        /// <summary>
        /// Method to navigate to travel document for expired scenario 
        /// </summary>
        void NavigateToTravelDocument();
        #endregion
    }
}
