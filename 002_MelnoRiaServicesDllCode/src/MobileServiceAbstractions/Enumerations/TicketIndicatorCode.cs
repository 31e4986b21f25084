/*
 * Ticketing and ticket-lift requirements as int codes 0 to 7.
 */
namespace MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations
{
    public enum TicketIndicatorCode
    {
        Unknown = 0,
        TicketRequired = 1,
        /// <summary>
        /// This member is listed out of numeric order; casts and comparisons use its value 7, not
        /// its place in the list.
        /// </summary>
        ElectronicTicketNoLiftRequired = 7,
        AutomatedTicketLiftRequired = 2,
        ManualTicketLiftRequired = 3,
        AutomatedTicketNoLiftRequired = 4,
        ManualTicketNoLiftRequired = 5,
        HostETicketNoLiftRequired = 6,
    }
}
