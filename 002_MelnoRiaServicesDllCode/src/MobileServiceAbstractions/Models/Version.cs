using SQLite;

namespace MelnoRia.Services.DllCode.MobileAbstractions.Models
{
    /// <summary>
    /// The version of the local database schema, kept as its single row.
    /// </summary>
    public class Version
    {
        [PrimaryKey]
        public int Number { get; set; }
    }
}
