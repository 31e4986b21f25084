namespace MelnoRia.Services.DllCode.MobileViewModels.Services.Managers
{
    /// <summary>
    /// Tells the home screen that a check-in changed the bookings, so it loads them again.
    /// </summary>
    public class CheckInProcessManager
    {
        private static CheckInProcessManager _instance;

        public static CheckInProcessManager Instance => _instance ?? (_instance = new CheckInProcessManager());

        public virtual bool Bookings_Refresh_Required { get; set; }
    }
}
