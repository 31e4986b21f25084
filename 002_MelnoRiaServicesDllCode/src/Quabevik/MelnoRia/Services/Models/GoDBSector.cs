using System;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// Version of the sector (route) data the app has cached, with the time it was last refreshed.
    /// </summary>
    public class GoDBSector
    {
        public int DBSector { get; set; }

        public DateTime DBUpdateTime { get; set; }
    }
}
