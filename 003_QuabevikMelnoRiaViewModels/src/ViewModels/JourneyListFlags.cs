namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    /// <summary>
    /// List modes of the journeys page, as the menu passes them to its Init.
    /// </summary>
    public static class JourneyListFlags
    {
        public const string Check_In = "Check_In";
        public const string Member_Check_In = "Member_Check_In";
        public const string Boarding_Pass = "Boarding_Pass";
        public const string Member_Boarding_Pass = "Member_Boarding_Pass";
        public const string Member_Bookings = "Member_Bookings";
    }
}
