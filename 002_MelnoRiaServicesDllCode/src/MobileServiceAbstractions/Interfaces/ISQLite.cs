using SQLite;

namespace MelnoRia.Services.DllCode.MobileAbstractions.Interfaces
{
    /// <summary>
    /// The platform's connection to the app's local database.
    /// </summary>
    public interface ISQLite
    {
        SQLiteConnection GetConnection();
    }
}
