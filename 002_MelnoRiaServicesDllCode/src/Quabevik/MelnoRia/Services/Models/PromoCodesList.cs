using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// A bank promotion code: the code shown and the card bins it is tied to.
    /// </summary>
    public class PromoCodesList
    {
        public string MainCode { get; set; }

        public string SubCode { get; set; }

        public List<string> Bins { get; set; }

        public decimal MinBaseFare { get; set; }

        public decimal FlatAmount { get; set; }

        public string FailedMessage { get; set; }
    }
}
