using System.Collections.Generic;

namespace Quabevik.MelnoRia.Services.Models
{
    /// <summary>
    /// The display names of the baggage SSRs; Data holds one entry per SSR code.
    /// </summary>
    public class SSRsTypeBaggageNames
    {
        public List<SSRsTypeBaggageNamesData> Data { get; set; }
    }

    /// <summary>
    /// One baggage SSR code and the name shown for it.
    /// </summary>
    public class SSRsTypeBaggageNamesData
    {
        public string ssrCode { get; set; }

        public string name { get; set; }

        public string ssrType { get; set; }
    }
}
