/*
 * Holds the display text for each menu entry, read from AppResources when the class is first used.
 * The fields are static and writable, so a later change of culture is not reflected until they are
 * reassigned.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.DataStore
{
    public static class MenuOptions
    {
        public static string Home = AppResources.HomeMenu;
        public static string BookAFlight = AppResources.BookAFlightMenu;
        public static string Manage = AppResources.ManageMenu;

        public static string CheckIn = AppResources.CheckInMenu;
        public static string MyPasses = AppResources.MyPassesMenu;
        public static string MyBookings = AppResources.MyBookingsMenu;
        public static string MyProfile = AppResources.MyProfileMenu;

        public static string FlightStatus = AppResources.FlightStatusMenu;
        public static string Hotels = AppResources.HotelsMenu;
        public static string Cars = AppResources.CarsMenu;
        public static string ContactUs = AppResources.ContactUsMenu;

        public static string LoginRegister = AppResources.LoginRegisterMenu;
        public static string Logout = AppResources.LogoutMenu;
    }
}
