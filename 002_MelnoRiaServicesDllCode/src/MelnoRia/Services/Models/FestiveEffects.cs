namespace MelnoRia.Services.Models
{
    /// <summary>
    /// Seasonal visual effects for the app; None turns them off.
    /// </summary>
    public enum FestiveEffects
    {
        Dusshera,
        Diwali,
        Christmas,
        Anniversary,
        Snow,
        // A custom effect whose image comes from the effect's URL.
        URL,
        None
    }
}
