namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A saved flight search as the airline API returns it.
    /// </summary>
    public class GoStarRecentSearchResponse : GoStarRecentSearchesModel
    {
    }
}
