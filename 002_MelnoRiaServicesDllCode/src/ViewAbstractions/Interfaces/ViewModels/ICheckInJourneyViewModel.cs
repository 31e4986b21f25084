/*
 * Contract exposing a journey's check-in status and its icon as two settable strings.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface ICheckInJourneyViewModel
    {
        #region Properties

        string CheckInStatus { get; set; }
        string CheckInStatusIcon { get; set; }

        #endregion
    }
}
