namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using MobileAbstractions.Utilities.Enumerations;
    
    /// <summary>
    /// Loads a journey, as object, and exposes the fare rule chosen for display.
    /// </summary>
    public interface IFareRulesViewModel
    {
        #region Properties

        /// <summary>
        /// Gets and sets the currently selected farerule
        /// </summary>
        string SelectedFareRule { get; set; }

        #endregion
        void LoadJourney(object journey);
    }
}
