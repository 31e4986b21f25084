using MelnoRia.Services.DllCode.MobileServices.Models;

namespace MelnoRia.Services.DllCode.MobileAbstractions.Interfaces
{
    /// <summary>
    /// The platform's search index, which lists the user's recent flight searches.
    /// </summary>
    public interface ISearchIndexing
    {
        void DeleteAllRecentSearchIndexes();

        void AddRecentSearch(RecentSearch recentSearch);
    }
}
