namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// The promotion code state a manager keeps for its booking.
    /// </summary>
    public class PromotionCodeModel
    {
    }
}
