/*
 * Whether a ticket can be used, or must be reissued for the passenger, the infant or both.
 */
namespace MelnoRia.Services.DllCode.MobileServiceAbstractions.Enumerations
{
    public enum TicketStatusCode
    {
        Unknown = 0,
        TicketAvailableForUse = 1,
        TicketUnavailableForUse = 2,
        TicketReissueRequiredForPassenger = 3,
        TicketReissueRequiredForInfant = 4,
        TicketReissueRequiredForBoth = 5,
    }
}
