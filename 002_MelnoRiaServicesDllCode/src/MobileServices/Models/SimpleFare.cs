namespace MelnoRia.Services.DllCode.MobileServices.Models
{
    /// <summary>
    /// A fare of a journey in the simple availability answer: the key of the fare it offers and
    /// how many seats are left at it.
    /// </summary>
    public class SimpleFare
    {
        public string Key { get; set; }

        public int AvailableCount { get; set; }
    }
}
